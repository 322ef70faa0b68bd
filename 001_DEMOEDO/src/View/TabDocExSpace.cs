using CompositeUI;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>Details of the selected document: its title, state and the messages of its exchange.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        private IWorkspace _exchange;

        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            _exchange = AddTab("Документооборот");
            presenter.SetView(this);
        }

        public IWorkspace exchange
        {
            get { return _exchange; }
        }
    }
}
