/*
 * Registers the regions of an IContentView with the workspace locator. The constructor resolves
 * IWorkSpaceLocator from the service locator, and SetView then registers the view's grid view and
 * tab control under two fixed keys.
 */
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FSS
{
    public class ContentViewPresenter : IViewPresenter<IContentView>
    {
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private IContentView _view;
        public ContentViewPresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            // Resolved once here; if this is null, SetView fails on its first Register call.
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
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
