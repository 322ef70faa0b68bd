/*
 * Presenter for the master-creation view. The constructor fetches the workspace locator from the
 * service locator. SetView, which must come after construction, stores the view and registers its
 * content space under "contentPFRMaster" so other code can place content there.
 */
using System.Windows.Forms;

using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.PFR.Repository;
using DEMO.PFR.Common;


namespace DEMO.PFR.View
{
    public class CreatePFRexchangePresenter : IViewPresenter<ICreateMaster>
    {
        # region Доступ к сервисам и методам
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;

        private ICreateMaster _view;
        # endregion Доступ к сервисам

        public CreatePFRexchangePresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
        }

        public void SetView(ICreateMaster view)
        {
            _view = view;
            _workLoc.Register("contentPFRMaster", _view.contentSpace);
        }
    } 
}
