/*
 * Binds the history grid to the transaction list of whichever exchange is announced through
 * SelectedChangedDocEventArgs.
 */
using DEMO.FSS.Events;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.FSS.View
{
    /// <summary>Показывает сообщения обмена, выбранного в списке.</summary>
    public class DocumentExchangeViewPresenter : IViewPresenter<DocumentExchangeView>
    {
        private DocumentExchangeView _view;

        public DocumentExchangeViewPresenter(IServiceLocator serLoc)
        {
            serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(DocumentExchangeView view)
        {
            _view = view;
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // A null selection clears the grid. The handler writes to _view, so SetView must run
            // before the first selection event is published.
            _view.grid.DataSource = e.Data == null ? null : e.Data.DocumentTransactions;
        }
    }
}
