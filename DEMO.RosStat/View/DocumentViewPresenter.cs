/*
 * Loads the exchange grid from the repository whenever a tree node is chosen, and keeps the
 * selected exchange. The constructor subscribes to the tree-node event through the aggregator.
 * SetView has to run before such an event arrives, because the handler writes to the view's grid.
 * Selecting an exchange stores it under a key and publishes SelectedChangedDocEventArgs, and the
 * status icon is chosen from that stored exchange.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.RosStat.Common;
using DEMO.RosStat.Events;
using DEMO.RosStat.Repository;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Fills the grid for the chosen tree node, tracks the selected exchange and picks its status
    /// icon.
    /// </summary>
    public class DocumentViewPresenter : IDocumentViewPresenter<DocumentView>
    {
        IServiceLocator _serLoc;
        IRosStatDocumentRepository _repository;
        DocumentView _view;
        /// <summary>
        /// The exchange last passed to OnSelectedDocument, and null until the first selection.
        /// </summary>
        IDocumentExchange _doc;
        IItemLocator _itemLoc;
        IEventAggregator _eventAgg;

        public DocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
            // The repository and the aggregator are fetched once here and reused by every later
            // call.
            _repository = _serLoc.GetService<IRosStatDocumentRepository>();
            _eventAgg = _serLoc.GetService<IEventAggregator>();
            _eventAgg.GetSubscription<EventArgs<TreeNode>>().Subscribe(OnRefreshDocuments);
        }

        /// <summary>
        /// Needs a document set by OnSelectedDocument. RosStat's own pictures stand for the states;
        /// any other state gets no icon.
        /// </summary>
        public Image SelectImageToDocument()
        {
            // For example, a Подписан state gives the control picture, and Удален and Ошибка share
            // the info picture.
            switch (_doc.State)
            {
                case "Черновик":
                    return Resources.rosstat_doc_save;
                case "Подписан":
                    return Resources.control;
                case "Отправлен/Принят":
                    return Resources.upLoad1;
                case "Завершен":
                    return Resources.rosstat_doc_save2;
                case "Удален":
                case "Ошибка":
                    return Resources.InfoImage;
                default:
                    return null;
            }
        }

        public void SetView(DocumentView view)
        {
            _view = view;
        }

        /// <summary>
        /// The exchange is stored under "RosStat:SelectedDocument" before the event goes out, so
        /// subscribers read the new selection.
        /// </summary>
        public void OnSelectedDocument(IDocumentExchange doc)
        {
            _doc = doc;
            _itemLoc.Add(_doc, "RosStat:SelectedDocument");
            _eventAgg.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(_doc));
        }

        /// <summary>
        /// Runs on each tree-node event and rebinds the grid every time, even when the same node is
        /// chosen again.
        /// </summary>
        private void OnRefreshDocuments(object sender, EventArgs<TreeNode> e)
        {
            // Only these six node names load exchanges. Any other node leaves the grid with no
            // data source, which empties it.
            switch (e.Data.Name)
            {
                case "dirtyDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetDirtyDocument();
                    break;
                case "signedDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetSignatureDocument();
                    break;
                case "processingDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetInProcessDocument();
                    break;
                case "doneDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetDoneDocument();
                    break;
                case "deletedDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetDeletedDocument();
                    break;
                case "errorDocumentExchangesNode":
                    _view.grid.DataSource = _repository.GetErrorDocument();
                    break;
                default:
                    _view.grid.DataSource = null;
                    break;
            }
        }
    }
}
