/*
 * Presenter for the content view. SetView stores the view and registers its grid view and tab
 * control in the workspace locator under two fixed names, so those workspaces exist only after
 * SetView has run.
 */
namespace DEMO.FNS
{
    using Utility;
    using Utility.Services;

    public class ContentViewPresenter : IViewPresenter<IContentView>
    {
        IServiceLocator _serLoc;
        IWorkSpaceLocator _workLoc;
        IContentView _view;
        
        public ContentViewPresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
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
