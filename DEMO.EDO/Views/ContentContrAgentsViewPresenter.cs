/*
 * Connects the partner page to the workspace locator and builds the favourites view with the
 * locators it was given.
 */
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.Views
{
    public class ContentContrAgentsViewPresenter : IViewPresenter<ContentContrAgentsView>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;

        public ContentContrAgentsViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }

        /// <summary>Registers the two parts of the page, and shows the added partners in the lower one.</summary>
        public void SetView(ContentContrAgentsView view)
        {
            IWorkSpaceLocator workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            workLoc.Register("contentContrAgentsSpace", view.searchSpace);
            workLoc.Register("contentContrAgentsResultSpace", view.resultSpace);
            // The favourites presenter subscribes to ContrAgentsRefresh when it is made, so the
            // lower grid reloads after each add.
            view.resultSpace.Show(new ContentFavoriteContrAgent(new ContentFavoriteContrAgentPresenter(_serLoc, _itemLoc)));
        }
    }
}
