/*
 * Presenter for the document grid. The constructor resolves repositories and the event aggregator
 * and subscribes OnRefreshDocuments to TreeNode events. On each event the node's Name selects a
 * repository query whose result becomes the grid's DataSource. OnSelectedDocument records the
 * chosen document in the item locator and publishes SelectedChangedDocEventArgs.
 * SelectImageToDocument maps that document's State to an icon. Tree events dereference _view, and
 * icon lookup dereferences _doc, so SetView and OnSelectedDocument must run first.
 */
using System;
using DEMO.Utility.Services;
using DEMO.FSS.Repository;
using DEMO.Utility;
using DEMO.Services;
using DEMO.FSS.Common;
using DEMO.FSS.Events;
using System.Windows.Forms;
using DEMO.Resources.Properties;
using System.Drawing;

namespace DEMO.FSS.View
{
    public class DocumentViewPresenter : IDocumentViewPresenter<DocumentView>
    {
        IServiceLocator _serLoc;
        IFSSDocumentRepository _repository;
        DocumentView _view;
        IDocumentExchange _doc;
        IItemLocator _itemLoc;
        IEventAggregator _eventAgg;
        IFSSDocumentPackRepository _repositoryPack;
        
        /// <summary>
        /// Holds the icon most recently built by SelectImageToDocument. Each matching call replaces
        /// it with a fresh copy.
        /// </summary>
        Bitmap _stateIcon;

        public DocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            _repositoryPack = serLoc.GetService<IFSSDocumentPackRepository>();
            _eventAgg = _serLoc.GetService<IEventAggregator>();
            _eventAgg.GetSubscription<EventArgs<TreeNode>>().Subscribe(OnRefreshDocuments);
        }

        /// <summary>
        /// Each case copies a resource with new Bitmap(...), so MakeTransparent changes the copy
        /// and not the shared resource image. For example, State "Черновик" returns a copy of
        /// Resource.Created. "Ошибка" reuses the Deleted image and "Подписан" reuses Check. A State
        /// not listed, null included, falls to default and returns null.
        /// </summary>
        public Image SelectImageToDocument()
        {
            switch (_doc.State)
            {
                case "Удален":
                    _stateIcon = new Bitmap(Resource.Deleted);
                    _stateIcon.MakeTransparent();
                    break;
                case "Черновик":
                    _stateIcon = new Bitmap(Resource.Created);
                    _stateIcon.MakeTransparent();
                    break;
                case "Отправлен/Принят":
                    _stateIcon = new Bitmap(Resource.Check);
                    _stateIcon.MakeTransparent();
                    // This case returns at once, which gives the same result as the break cases
                    // returning _stateIcon after the switch.
                    return _stateIcon;
                case "Завершен":
                    _stateIcon = new Bitmap(Resource.AcceptedImage);
                    _stateIcon.MakeTransparent();
                    break;
                case "Ошибка":
                    _stateIcon = new Bitmap(Resource.Deleted);
                    _stateIcon.MakeTransparent();
                    break;
                case "Подписан":
                    _stateIcon = new Bitmap(Resource.Check);
                    _stateIcon.MakeTransparent();
                    break;
                default:
                    return null;
            }
            return _stateIcon;
        }
        public void SetView(DocumentView view)
        {
            _view = view;
        }

        /// <summary>
        /// The document is stored in the item locator before the event is published, so it is
        /// already registered when subscribers are notified.
        /// </summary>
        public void OnSelectedDocument(IDocumentExchange doc)
        {
            _doc = doc;
            _itemLoc.Add(_doc, "fss:SelectedDocument");
            _eventAgg.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(_doc));
        }

        /// <summary>
        /// The match is exact and case-sensitive on TreeNode.Name. For example, a node named
        /// "doneDocumentExchangesNode" binds the grid to GetDoneDocument().
        /// </summary>
        private void OnRefreshDocuments(object sender, EventArgs<TreeNode> e)
        {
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
                    // Any other node name leaves the grid with no data source.
                    _view.grid.DataSource = null;
                    break;
            }
        }
    }
}
