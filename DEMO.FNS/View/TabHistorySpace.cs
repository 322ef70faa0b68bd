/*
 * Holds one History grid that fills the control. The grid is built with its own HistoryPresenter
 * from the passed service and item locators.
 */
using System.Windows.Forms;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
    /// <summary>Details of a document not yet sent: its history only.</summary>
    public class TabHistorySpace : UserControl
    {
        public TabHistorySpace(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            InitializeComponent(serLoc, itemLoc);
        }

        private void InitializeComponent(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            Controls.Add(new History(new HistoryPresenter(serLoc, itemLoc)) { Dock = DockStyle.Fill });
        }
    }
}
