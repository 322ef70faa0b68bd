/*
 * Search and add both go through the repository. A search replaces the stored result and rebinds
 * the grid. An add publishes ContrAgentsRefresh, which this presenter and the favourites presenter
 * both handle.
 */
using DEMO.EDO.Common;
using DEMO.EDO.Events;
using DEMO.EDO.Repository;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.Views
{
    /// <summary>
    /// Finds partners in the catalogue (IRepositorySearch) and adds them to the module's partners
    /// (IEDORepositorySearchRepository), which then tells the partner views to reload.
    /// </summary>
    public class ContrAgentSearchViewPresenter : IViewPresenter<ContrAgentSearchView>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private IEDORepositorySearchRepository _searchRepository;
        private IEventAggregator _eventAgg;
        private ContrAgentSearchView _view;

        public ContrAgentSearchViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _searchRepository = serLoc.GetService<IEDORepositorySearchRepository>();
            _eventAgg = serLoc.GetService<IEventAggregator>();
            _eventAgg.GetSubscription<ContrAgentsRefresh>().Subscribe(OnContrAgentsRefresh);
        }

        public void SetView(ContrAgentSearchView view)
        {
            _view = view;
        }

        public void Search(string text)
        {
            // The result is stored so a later refresh can rebind it; with StaticRepository, an
            // empty text returns every partner.
            _searchRepository.SetSearchResult(_serLoc.GetService<IRepositorySearch>().Search(text));
            _view.grid.DataSource = _searchRepository.GetContractingPartiesSearch();
        }

        public void AddContrAgent()
        {
            // Without a current row nothing is added and no event goes out.
            if (_view.grid.CurrentRow == null)
                return;
            _searchRepository.Add((IContrAgent)_view.grid.CurrentRow.DataBoundItem);
            // The event goes out even when RepositorySearch skips an already added partner, so
            // listeners may just rebind unchanged lists.
            _eventAgg.Publication(this, new ContrAgentsRefresh());
        }

        private void OnContrAgentsRefresh(object sender, ContrAgentsRefresh e)
        {
            // Rebinds the stored result rather than searching again, so the found rows stay as
            // they were.
            _view.grid.DataSource = _searchRepository.GetContractingPartiesSearch();
        }
    }
}
