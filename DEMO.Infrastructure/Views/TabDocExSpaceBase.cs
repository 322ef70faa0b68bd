using System.Drawing;
using System.Windows.Forms;
using CompositeUI;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Details of the selected document: its title (header), its state, the messages of its
    /// exchange (exchange) and one tab per further workspace that the module adds with AddTab.
    /// </summary>
    public class TabDocExSpaceBase : UserControl
    {
        private Label _header;
        private Label _state;
        private TabControl _tabs;
        private IWorkspace _exchange;

        public TabDocExSpaceBase()
        {
            InitializeComponent();
        }

        public Label header
        {
            get { return _header; }
        }

        public Label state
        {
            get { return _state; }
        }

        public IWorkspace exchange
        {
            get { return _exchange; }
        }

        protected IWorkspace AddTab(string caption)
        {
            TabPage page = new TabPage(caption);
            DeckWorkspace workspace = new DeckWorkspace { Dock = DockStyle.Fill };
            page.Controls.Add(workspace);
            _tabs.TabPages.Add(page);
            return workspace;
        }

        private void InitializeComponent()
        {
            _tabs = new TabControl { Dock = DockStyle.Fill };
            _state = new Label { Dock = DockStyle.Top, Height = 20 };
            _header = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold) };
            Controls.Add(_tabs);
            Controls.Add(_state);
            Controls.Add(_header);
            _exchange = AddTab("Документооборот");
        }
    }
}
