/*
 * Shows document history in a view's grid. The constructor resolves the document repository and
 * subscribes to selected-document-changed events. SetView first binds the grid to the repository's
 * dirty documents, and each later selection event rebinds the grid to the selected document's
 * history.
 */
using System;
using DEMO.FNS;
using DEMO.FNS.Events;
using DEMO.FNS.Repository;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;


namespace DEMO.FNS
{
    public class HistoryPresenter : IViewPresenter<IHistoryView>
    {
        IServiceLocator _serLoc;

        IHistoryView _view;
        IItemLocator _itemLoc;
        IFNSDocumentRepository _repository;

        public HistoryPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
            _repository = _serLoc.GetService<IFNSDocumentRepository>();
            // The handler writes to _view, so SetView must run before the first
            // SelectedChangedDocEventArgs is published.
            _serLoc.GetService<IEventAggregator>().GetSubscription <SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(IHistoryView View)
        {
            _view = View;
            _view.grid.DataSource = _repository.GetDirtyDocument();
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // A null Data clears the grid rather than leaving the previous history visible.
            if (e.Data != null)
                _view.grid.DataSource = e.Data.History;
            else
                _view.grid.DataSource = null;
        }
    }
}
