using CompositeUI;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>Details of a sent document: its exchange with the tax office and its history.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        private IWorkspace _history;

        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        public IWorkspace history
        {
            get { return _history; }
        }

        private void InitializeComponent()
        {
            _history = AddTab("История");
        }
    }
}
