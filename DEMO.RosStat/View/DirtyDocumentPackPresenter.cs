/*
 * Fills a view's grid with documents from the document repository and records the document the
 * user selects. The constructor gets its services and subscribes to tree-node events. SetView then
 * attaches the view and loads dirty documents. Each later tree-node event reloads the grid through
 * _view, so SetView must run before any event arrives.
 */
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using System;
using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    public class DirtyDocumentPackPresenter : IDirtyDocumentPackPresenter, IViewPresenter<DirtyDocumentPackView>
    {
        private DirtyDocumentPackView _view;
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private DocumentRepository _repositoryDoc;
        private IEventAggregator _eventAgg;

        public DirtyDocumentPackPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _repositoryDoc = _serLoc.GetService<DocumentRepository>();
            _eventAgg = _serLoc.GetService<IEventAggregator>();
            _eventAgg.GetSubscription<EventArgs<TreeNode>>().Subscribe(OnRefreshDocuments);
        }

        private void OnRefreshDocuments(object sender, EventArgs<TreeNode> e)
        {
            // Only the node named "dirtyDocumentNode" shows dirty documents; any other node shows
            // deleted ones.
            if (e.Data.Name == "dirtyDocumentNode")
                _view.grid.DataSource = _repositoryDoc.GetDirtyDocument();
            else
                _view.grid.DataSource = _repositoryDoc.GetDeletedDocument();

        }

        #region IViewPresenter<DirtyDocumentPackView> Members

        public void SetView(DirtyDocumentPackView view)
        {
            _view = view;
            // Dirty documents are shown first, until a tree-node event switches the list.
            _view.grid.DataSource = _repositoryDoc.GetDirtyDocument();
        }

        public void OnSetSelectedDocument(Document docPack)
        {
            // The commands and the tool strip look up the chosen form by this key.
            _itemLoc.Add(docPack, "RosStat:SelectedDirtyDocument");
        }

        #endregion

    }
}
