/*
 * Drives the first step of a stepped flow. It resolves the show, item and workspace services once
 * at construction, closes the active view on request, and advances by showing a new second step in
 * a named workspace.
 */
using CompositeUI;
using DEMO.Utility.Services;
using DEMO.Utility;
using UiControl.BaseListView;
using UiControl.BaseListView.Events;


using DEMO.Services;
using DEMO.FNS.Repository;
using DEMO.FNS.View;
using DEMO.Services.ION;
using System.Windows.Forms;
using DEMO.FNS.Common;
using DEMO.FNS.View.ION;
using UiControl.Common;

namespace DEMO.FNS.View.ION
{
    public class Step_1_Presenter
    {
        IServiceLocator _serLoc;
        IShowService _showSer;
        IWorkSpaceLocator _workLoc;
        IItemLocator _itemLoc;

        public Step_1_Presenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _showSer = _serLoc.GetService<IShowService>();
            _itemLoc = _serLoc.GetService<IItemLocator>();
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
        }

        public void CloseView()
        {
            // The show service is looked up again here rather than reused from the constructor.
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

        public void Nextstep()
        {
            IWorkspace work = _workLoc.GetWorkSpace("contetIONSpaceMaster");
            // Each call builds a fresh Step_2 and presenter sharing this step's service and item
            // locators.
            work.Show(new Step_2(new Step_2_Presenter(_serLoc), _itemLoc));
        }
    }
}
