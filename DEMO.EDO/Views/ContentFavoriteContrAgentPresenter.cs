/*
 * Keeps the added-partner grid in step with the module's partner list: SetView binds it once, and
 * every ContrAgentsRefresh binds a fresh copy.
 */
using DEMO.EDO.Events;
using DEMO.EDO.Repository;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.Views
{
    public class ContentFavoriteContrAgentPresenter : IViewPresenter<ContentFavoriteContrAgent>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private IEDORepositorySearchRepository _searchRepository;
        private ContentFavoriteContrAgent _view;

        public ContentFavoriteContrAgentPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _searchRepository = serLoc.GetService<IEDORepositorySearchRepository>();
            // The handler reads _view, so SetView must run before the first ContrAgentsRefresh is
            // published.
            serLoc.GetService<IEventAggregator>().GetSubscription<ContrAgentsRefresh>().Subscribe(OnContrAgentsRefresh);
        }

        public void SetView(ContentFavoriteContrAgent view)
        {
            _view = view;
            _view.grid.DataSource = _searchRepository.GetSearchAgents();
        }

        private void OnContrAgentsRefresh(object sender, ContrAgentsRefresh e)
        {
            // GetSearchAgents returns a new list each time, so rebinding picks up the partners
            // added since.
            _view.grid.DataSource = _searchRepository.GetSearchAgents();
        }
    }
}
