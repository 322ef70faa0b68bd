/*
 * Hands a content view's grid and tab control to the workspace locator. The constructor fetches
 * the locator from the service locator, and SetView registers both controls under fixed workspace
 * names.
 */
using DEMO.Utility.Services;

namespace DEMO.PFR
{
    public class ContentViewPresenter : IViewPresenter<IContentView>
    {
        private IServiceLocator _serLoc;
        private DEMO.Utility.IWorkSpaceLocator _workLoc;

        private IContentView _view;

        public ContentViewPresenter(IServiceLocator serLoc)
        {
            this._serLoc = serLoc;
            // The locator is resolved once here, so SetView uses the instance the service locator
            // returned at construction.
            this._workLoc = serLoc.GetService<DEMO.Utility.IWorkSpaceLocator>();
        }

        #region IViewPresenter<IContentView> Members

        public void SetView(IContentView view)
        {
            _view = view;
            _workLoc.Register("contentDocumentSpace", _view.gridView);
            _workLoc.Register("contentDocumentDetailsSpace", _view.tabControl);
        }

        #endregion
    }
}
