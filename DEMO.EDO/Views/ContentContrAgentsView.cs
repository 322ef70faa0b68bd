/*
 * Builds the partner page's two workspaces and hands them to the presenter.
 */
using System.Windows.Forms;
using CompositeUI;

namespace DEMO.EDO.Views
{
    /// <summary>The partner page: the search above (searchSpace), the added partners below (resultSpace).</summary>
    public class ContentContrAgentsView : UserControl
    {
        private DeckWorkspace _searchSpace;
        private DeckWorkspace _resultSpace;

        public ContentContrAgentsView(ContentContrAgentsViewPresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        public IWorkspace searchSpace
        {
            get { return _searchSpace; }
        }

        public IWorkspace resultSpace
        {
            get { return _resultSpace; }
        }

        /// <summary>
        /// Docking starts from the control added last, so the result part takes the bottom 200
        /// pixels, the caption sits above it and the search part fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            _searchSpace = new DeckWorkspace { Dock = DockStyle.Fill };
            _resultSpace = new DeckWorkspace { Dock = DockStyle.Bottom, Height = 200 };
            Label caption = new Label { Text = "Добавленные контрагенты", Dock = DockStyle.Bottom, Height = 22 };
            Controls.AddRange(new Control[] { _searchSpace, caption, _resultSpace });
        }
    }
}
