using DEMO.Infrastructure.Module;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
    /// <summary>Details of a document not yet sent: its history only.</summary>
    public class TabHistorySpace : TabDocExSpaceBase
    {
        public TabHistorySpace(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            InitializeComponent(serLoc, itemLoc);
        }

        private void InitializeComponent(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            header.Visible = false;
            state.Visible = false;
            AddTab("История").Show(new History(new HistoryPresenter(serLoc, itemLoc)));
        }
    }
}
