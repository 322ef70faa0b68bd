/*
 * Drives the document grid of DocumentView. At construction it takes the repositories and event
 * aggregator from the service locator and subscribes to tree-node events, so each selected node
 * swaps the grid's data source for the matching document or pack list. A selected document or pack
 * is stored in the item locator under a fixed key, and a selected document is also republished as
 * a SelectedChangedDocEventArgs event. SelectImageToDocument reads the state of the last selected
 * document, so OnSelectedDocument must run before it.
 */
using System;
using DEMO.Utility.Services;
using System.Windows.Forms;
using DEMO.Utility;
using DEMO.PFR.Repository;
using DEMO.PFR.Common;
using DEMO.PFR.Events;
using DEMO.Services;
using DEMO.Resources.Properties;
using System.Drawing;

namespace DEMO.PFR.View
{
    public class DocumentViewPresenter : IDocumentViewPresenter<DocumentView>
    {
        IServiceLocator _serLoc;
        IPFRDocumentRepository _repository;
        DocumentView _view;
        IDocumentExchange _doc;
        IItemLocator _itemLoc;
        IEventAggregator _eventAgg;
        IPFRDocumentPackRepository _repositoryPack;

        public DocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;

            _serLoc = serLoc;
            _repository = _serLoc.GetService<IPFRDocumentRepository>();
            _repositoryPack = serLoc.GetService<IPFRDocumentPackRepository>();  
            _eventAgg = _serLoc.GetService<IEventAggregator>();
            // SetView must run before the first tree-node event arrives, since the handler writes
            // to _view.grid.
            _eventAgg.GetSubscription<EventArgs<TreeNode>>().Subscribe(OnRefreshDocuments);         
        }


        /// <summary>
        /// Присваивает данному классу view
        /// </summary>
        /// <param name="view"></param>
        public void SetView(DocumentView view)
        {
            _view = view;
        }

        


        public System.Drawing.Image SelectImageToDocument()
        {            
            // The state text is matched exactly, and any state not listed, including null, falls
            // to default and returns no icon. Two states reuse other images: the error state shows
            // the deleted icon, and the signed state shows the same check icon as sent/accepted.
            switch (_doc.State)
            {
                case "Удален": 
                    bmp = new System.Drawing.Bitmap(Resource.Deleted);
                    // With no argument, MakeTransparent uses the colour of the bitmap's lower-left
                    // pixel as the transparent colour.
                    bmp.MakeTransparent();                    
                    break;
                case "Черновик":
                    bmp = new System.Drawing.Bitmap(Resource.Created);
                    bmp.MakeTransparent();
                    break;
                case "Отправлен/Принят":
                    bmp = new System.Drawing.Bitmap(Resource.Check);
                    bmp.MakeTransparent();
                    break;               
                case "Завершен":
                    bmp = new System.Drawing.Bitmap(Resource.AcceptedImage);
                    bmp.MakeTransparent();
                    break;
                case "Ошибка":
                    bmp = new System.Drawing.Bitmap(Resource.Deleted);
                    bmp.MakeTransparent();
                    break;
                case "Подписан":
                    bmp = new System.Drawing.Bitmap(Resource.Check);
                    bmp.MakeTransparent();
                    break;
                default: return null;
            }

            return bmp;
        }

        /// <summary>
        /// Holds the last icon built by SelectImageToDocument, and each matching call replaces it
        /// with a new Bitmap.
        /// </summary>
        Bitmap bmp;
        public void OnSelectedDocument(IDocumentExchange doc)
        {
            _doc = doc;
            _itemLoc.Add(_doc, "pfr:SelectedDocument");
            _eventAgg.Publication(this, new SelectedChangedDocEventArgs(_doc));
        }

        public void OnSelectedDocumentPack(IDocumentPack pack)
        {
            // A pack selection is only stored, and unlike a document selection no event is
            // published.
            _itemLoc.Add(pack, "pfr:SelectedDocumentPack");
        }

        private void OnRefreshDocuments(object sender, EventArgs<TreeNode> e)
        {
            // The node's Name picks the query. The first two cases read packs from the pack
            // repository, and the rest read document exchanges from the document repository. Any
            // other name clears the grid.
            switch (e.Data.Name)
            {
                case "docsDirtyNode":
                    _view.grid.DataSource = _repositoryPack.GetDirtyDocumentPack();
                    break;
                case "docsDeletedNode":
                    _view.grid.DataSource = _repositoryPack.GetDeletedDocumentPack();
                    break;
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
