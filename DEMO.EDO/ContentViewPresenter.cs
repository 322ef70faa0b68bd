/*
 * Gives the shared workspace locator the two regions of the content view, so other code can later
 * find them by name rather than holding the view itself.
 */
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO
{
    public class ContentViewPresenter : IViewPresenter<IContentView>
    {
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private IContentView _view;

        public ContentViewPresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            // The locator is resolved here, once, so SetView depends on the service locator having
            // provided it.
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
        }

        /// <summary>Registers the view's two parts under the names the module reads next.</summary>
        public void SetView(IContentView view)
        {
            _view = view;
            _workLoc.Register("contentDocumentSpace", _view.gridView);
            _workLoc.Register("contentDocumentDetailsSpace", _view.tabControl);
        }
    }
}
