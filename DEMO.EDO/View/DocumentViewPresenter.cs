/*
 * Connects a document tree and grid view to the document repositories. A tree-node event from the
 * event aggregator picks which repository query fills the view's grid. Selecting a document
 * records it in the item locator and republishes it. An icon is chosen from the selected
 * document's state and a type string. Because the constructor subscribes to tree-node events,
 * SetView must supply the view before any node event arrives, and SelectImageToDocument reads the
 * document last passed to OnSelectedDocument.
 */
using System;

using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.EDO.Repository;
using DEMO.EDO.Events;
using DEMO.EDO.Common;
using DEMO.Services;

namespace DEMO.EDO.View
{
    public class DocumentViewPresenter : IDocumentViewPresenter<DocumentView>
    {
        IServiceLocator _serLoc;
        IEDODocumentRepository _repository;
        DocumentView _view;
        IDocumentExchange _doc;
        IItemLocator _itemLoc;
        IEventAggregator _eventAgg;
        IEDORepositorySearchRepository _searchRepository;

        public DocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
            _repository = _serLoc.GetService<IEDODocumentRepository>();
            _searchRepository = serLoc.GetService<IEDORepositorySearchRepository>();

            _eventAgg = _serLoc.GetService<IEventAggregator>();
            // Subscribing in the constructor means every EventArgs<TreeNode> publication reaches
            // OnRefreshDocuments from construction on, even before SetView has set _view.
            _eventAgg.GetSubscription<EventArgs<System.Windows.Forms.TreeNode>>().Subscribe(OnRefreshDocuments);
        }

        /// <summary>
        /// Shared by every call: each matched state replaces it with a fresh bitmap, while the
        /// default branch returns null and leaves it as it was.
        /// </summary>
        System.Drawing.Bitmap _icon;
        /// <summary>
        /// The state of the document last stored by OnSelectedDocument picks the icon family, and
        /// docType only splits it into the "Счет-фактура" image and one image for every other type.
        /// For example, state "Завершен" with docType "Счет-фактура" yields End, and any other
        /// docType yields send. "Удален" and "Ошибка" give Deleted whatever the type.
        /// </summary>
        public System.Drawing.Image SelectImageToDocument(string docType)
        {
            switch (_doc.State)
            {
                case "Черновик":
                    if (docType == "Счет-фактура")
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.Xml24x24);
                        // With no argument, MakeTransparent makes the bitmap's lower-left pixel
                        // colour transparent; it acts on this new Bitmap, not on the resource
                        // image it was built from.
                        _icon.MakeTransparent();
                    }
                    else
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.newmessageout);
                        _icon.MakeTransparent();
                    }
                    break;

                case "Удален":
                    _icon = new System.Drawing.Bitmap(DEMO.Resources.Properties.Resource.Deleted);
                    _icon.MakeTransparent();
                    break;

                case "Импортироован":
                    if (docType == "Счет-фактура")
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.Xml24x24);
                        _icon.MakeTransparent();
                    }
                    else
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.newmessageout);
                        _icon.MakeTransparent();
                    }
                    break;

                case "Завершен":
                    if (docType == "Счет-фактура")
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.End);
                        _icon.MakeTransparent();
                    }
                    else
                    {
                        _icon = new System.Drawing.Bitmap(DEMO.Resources.Properties.Resource.send);
                        _icon.MakeTransparent();
                    }
                    break;
                case "Ошибка":
                    _icon = new System.Drawing.Bitmap(DEMO.Resources.Properties.Resource.Deleted);
                    _icon.MakeTransparent();
                    break;

                // Обрабатывается (Промежуточные статусы)
                case "В обработке":
                    if (docType == "Счет-фактура")
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.processDocument);
                        _icon.MakeTransparent();
                    }
                    else
                    {
                        _icon = new System.Drawing.Bitmap(global::EDO.Properties.Resources.processLetter);
                        _icon.MakeTransparent();
                    }
                    break;

                // Если ничего не подходит
                default: return null;
            }
            return _icon;
        }

        public void SetView(DocumentView view)
        {
            _view = view;
        }

        public void OnSelectedDocument(DEMO.EDO.Common.IDocumentExchange doc)
        {
            _doc = doc;
            // The document is stored under "edo:SelectedDocument" so other code can fetch it from
            // the item locator, then announced through a SelectedChangedDocEventArgs carrying the
            // same object.
            _itemLoc.Add(_doc, "edo:SelectedDocument");
            _eventAgg.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(_doc));
        }

        private void OnRefreshDocuments(object sender, EventArgs<System.Windows.Forms.TreeNode> e)
        {
            // The Name of the tree node picks the query. Each listed name replaces the grid's
            // DataSource with that query's result, and any unlisted name, null included, reaches
            // the default and empties the grid.
            switch(e.Data.Name)
            {
                // The first two names read from the search repository; the remaining names read
                // document lists from the document repository.
                case "contractingPartiesSearch": _view.grid.DataSource = _searchRepository.GetContractingPartiesSearch();
                    break;

                case "favoritesCounterparties": _view.grid.DataSource = _searchRepository.GetSearchAgents();
                    break;

                case "dirtyDocumentsNode": _view.grid.DataSource = _repository.GetDirtyDocument(); 
                    break;

                case "dirtyDocumentsExchangesNode": _view.grid.DataSource = _repository.GetInProcessDocument(); 
                    break;

                case "finishedDocumentExchangesNode": _view.grid.DataSource = _repository.GetDoneDocument(); 
                    break;

                case "deletedDocumentsNode": _view.grid.DataSource = _repository.GetDeletedDocument(); 
                    break;

                case "errorProcessingMessagesNode": _view.grid.DataSource = _repository.GetErrorDocument(); 
                    break;

                default: _view.grid.DataSource = null;
                    break;
            }
        }        
    }
}
