using System.Windows.Forms;
using CompositeUI;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Layout of a module's content view: the document list above (gridView) and the details of
    /// the selected document below (tabControl).
    /// </summary>
    public class ContentViewBase : UserControl
    {
        private DeckWorkspace _gridView;
        private DeckWorkspace _tabControl;

        public ContentViewBase()
        {
            InitializeComponent();
        }

        public IWorkspace gridView
        {
            get { return _gridView; }
        }

        public IWorkspace tabControl
        {
            get { return _tabControl; }
        }

        private void InitializeComponent()
        {
            _gridView = new DeckWorkspace { Dock = DockStyle.Top, Height = 220 };
            _tabControl = new DeckWorkspace { Dock = DockStyle.Fill };
            Controls.AddRange(new Control[] { _tabControl, new Splitter { Dock = DockStyle.Top }, _gridView });
        }
    }
}
