/*
 * Registers the content view's grid and tab control in the workspace locator under two fixed
 * string keys, which other code must use exactly to find these regions.
 */
using DEMO.Utility.Services;
using DEMO.Utility;
using System.Windows.Forms;
using DEMO.Services;
using DEMO.Infrastructure.Module;
using DEMO.RosStat.Repository;
using DEMO.RosStat.View;
using DEMO.RosStat.Common;
using DEMO.RosStat.Events;

namespace DEMO.RosStat
{
    public class ContentViewPresenter : IViewPresenter<IContentView>
    {
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private IContentView _view;
       
        public ContentViewPresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
        }

        /// <summary>
        /// Needs a non-null view with its grid and tab control built, because both are registered
        /// straight away.
        /// </summary>
        public void SetView(IContentView view)
        {
            _view = view;
            _workLoc.Register("contentDocumentSpace", _view.gridView);
            _workLoc.Register("contentDocumentDetailsSpace", _view.tabControl);
        }
    }
}
