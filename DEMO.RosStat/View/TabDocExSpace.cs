using CompositeUI;
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Details of the selected exchange: its messages and its pack of documents.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        private IWorkspace _docx;

        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        public IWorkspace docx
        {
            get { return _docx; }
        }

        private void InitializeComponent()
        {
            _docx = AddTab("Пакет документов");
        }
    }
}
