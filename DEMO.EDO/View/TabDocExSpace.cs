using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>Details of the selected document: its title, state and the messages of its exchange.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            presenter.SetView(this);
        }
    }
}
