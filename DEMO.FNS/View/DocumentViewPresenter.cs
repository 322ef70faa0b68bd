/*
 * Backs the document list. It fills a grid with repository queries chosen by tree-node events,
 * paints a composite status icon into the first cell of each row, and publishes the user's
 * document selection. The constructor resolves the repository, event aggregator and tool-strip
 * service and subscribes OnRefreshDocuments to TreeNode events, so SetView must supply the view
 * before the first such event arrives. OnSelectedDocument uses the same "fns:SelectedDocument"
 * item key that the declaration and request presenters use for newly created documents.
 */
using System.Drawing;
using DEMO.FNS.Repository;
using DEMO.Resources.Properties;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.FNS.Common;
using DEMO.FNS.Events;
using System.Windows.Forms;

namespace DEMO.FNS.View
{
    public class DocumentViewPresenter : IDocumentViewPresenter<DocumentView>
    {
        private IServiceLocator _serLoc;

        private IFNSDocumentRepository _repository;

        private DocumentView _view;

        private IDocument _doc;

        private IItemLocator _itemLoc;

        private IEventAggregator _eventAgg;
        
        private int widthFull;

        private int heightFull;
        
        private IToolStripManagerService _tsms;

        public DocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            this._itemLoc = itemLoc;
            this._serLoc = serLoc;
            this._repository = this._serLoc.GetService<IFNSDocumentRepository>();
           
             this._eventAgg = this._serLoc.GetService<IEventAggregator>();
             this._eventAgg.GetSubscription<EventArgs<TreeNode>>().Subscribe(OnRefreshDocuments);
             _tsms = _serLoc.GetService<IToolStripManagerService>();
        }
        public void ShowSetDocument()
        {
        }
        public void SetView(DocumentView view)
        {
            this._view = view;
        }
        public void OnSelectedDocument(IDocument doc)
        {
            // Stores the document, registers it under the shared key so it can be read back from
            // the item locator, announces it through SelectedChangedDocEventArgs, and then asks
            // the tool-strip service to refresh.
            this._doc = doc;
            this._itemLoc.Add(this._doc, "fns:SelectedDocument");
            this._eventAgg.Publication(this, new SelectedChangedDocEventArgs(this._doc));
            this._tsms.Refresh();
        }
        public void SetImage(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Handler for row pre-paint. The icon is built only while cell 0 is still null, so
            // each row is composed once and later repaints reuse the stored bitmap. The row's
            // DataBoundItem must be an IDocument or the cast below throws.
            if (this._view.grid.Rows[e.RowIndex].Cells[0].Value == null)
            {
                Bitmap bmpOut = new Bitmap(Resource.TaxXml16x16);
                Bitmap outmessage = new Bitmap(Resource.OutMessage);
                Bitmap take = new Bitmap(Resource.processing);
                Bitmap sendByTax = new Bitmap(Resource.send);

                // The state is read from the document of the row being painted.
                switch (((IDocument)this._view.grid.Rows[e.RowIndex].DataBoundItem).State)
                {
                    // Every state starts from the XML icon joined with the outgoing-message icon.
                    // "Принят" then appends the processing icon and "Завершен" the send icon,
                    // while any other state stops at the pair. Intermediate bitmaps and the four
                    // source copies are disposed, but the final bitmap is kept as the cell value.
                    case "Принят":
                        Bitmap tmpProc = this.JoinImages(bmpOut, outmessage);
                        Bitmap procRes = this.JoinImages(tmpProc, take);
                        tmpProc.Dispose();
                        this._view.grid.Rows[e.RowIndex].Cells[0].Value = procRes;
                        break;
                    case "Завершен":
                        Bitmap tmpSED = this.JoinImages(bmpOut, outmessage);
                        Bitmap result = this.JoinImages(tmpSED, sendByTax);
                        tmpSED.Dispose();
                        this._view.grid.Rows[e.RowIndex].Cells[0].Value = result;
                        break;
                    default:
                        Bitmap tmpDef = this.JoinImages(bmpOut, outmessage);
                        this._view.grid.Rows[e.RowIndex].Cells[0].Value = tmpDef;
                        break;
                }
                bmpOut.Dispose();
                outmessage.Dispose();
                take.Dispose();
                sendByTax.Dispose();
            }
        }
        private Bitmap JoinImages(Bitmap first, Bitmap second)
        {
            // Places second to the right of first at its own size. For example, 16x16 and 10x12
            // inputs give a 26x16 result, with second drawn at x = 16.
            int totalwidth = first.Width + second.Width;
            int maxHeight = System.Math.Max(first.Height, second.Height);
            Bitmap bitmap = new Bitmap(totalwidth, maxHeight);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(first, 0, 0, first.Width, first.Height);
                graphics.DrawImage(second, first.Width, 0);
            }
            // Turns the bitmap's default transparent colour transparent before returning it. The
            // caller owns the new bitmap and is responsible for disposing it.
            bitmap.MakeTransparent();
            return bitmap;
        }
        private void OnRefreshDocuments(object sender, EventArgs<TreeNode> e)
        {
            // The node's Name selects the query. "sentDocumentsNode" and "acceptedDocumentsNode"
            // both bind GetSendDocument, and any other name clears the grid by setting DataSource
            // to null.
            switch (e.Data.Name)
            {
                case "dirtyDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetDirtyDocument();
                    break;
                case "signedDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetSignatureDocument();
                    break;
                case "outgoingDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetOutGoingDocument();
                    break;
                case "sentDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetSendDocument();
                    break;
                case "processingDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetProcessingDocument();
                    break;
                case "acceptedDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetSendDocument();
                    break;
                case "trashDocumentsNode":
                    this._view.grid.DataSource = this._repository.GetDeletedDocument();
                    break;
                default:
                    this._view.grid.DataSource = null;
                    break;
            }
        }
    }
}
