/*
 * Registers an ICreateMaster view's content area with the workspace locator. The constructor
 * resolves the locator, and SetView then registers the view's contentSpace under one fixed key,
 * reading it from the view just stored.
 */
using DEMO.Utility;
using DEMO.Utility.Services;
namespace DEMO.FSS.View
{
    public class CreateFSSexchangePresenter : IViewPresenter<ICreateMaster>
    {
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private ICreateMaster _view;
        public CreateFSSexchangePresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
        }

        #region IViewPresenter<ICreateMaster> 成员

        public void SetView(ICreateMaster view)
        {
            _view = view;
            _workLoc.Register("contentFSSMaster", _view.contentSpace);
        }

        #endregion
    }
}
