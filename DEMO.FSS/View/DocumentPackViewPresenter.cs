/*
 * Binds the pack grid to the DocumentPack list of the exchange announced through
 * SelectedChangedDocEventArgs, the same event the history presenter follows.
 */
using DEMO.FSS.Events;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.FSS.View
{
    /// <summary>Показывает пакеты обмена, выбранного в списке.</summary>
    public class DocumentPackViewPresenter : IViewPresenter<DocumentPackView>
    {
        private DocumentPackView _view;

        public DocumentPackViewPresenter(IServiceLocator serLoc)
        {
            serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(DocumentPackView view)
        {
            _view = view;
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // With no exchange selected the grid is cleared. _view is read here, so SetView must
            // run before the first event.
            _view.grid.DataSource = e.Data == null ? null : e.Data.DocumentPack;
        }
    }
}
