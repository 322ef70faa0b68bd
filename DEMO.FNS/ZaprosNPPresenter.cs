/*
 * Shows a request form as HTML. When SetDoc is called, it creates a document named "Запрос
 * налогоплательщика" from the supplied info, adds it to the repository, registers it as the
 * selected document and closes the active view.
 */
using DEMO.FNS.Common;
using DEMO.FNS.Repository;
using DEMO.Resources.Properties;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FNS
{
    public class ZaprosNPPresenter : IViewPresenter<ZaprosNP>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private IFNSDocumentRepository _repository;
        private IShowService _showSer;
        private IDocumentInfo _docInfo;

        public ZaprosNPPresenter(IDocumentInfo docInfo, IServiceLocator serLoc, IItemLocator itemLoc)
        {
            this._serLoc = serLoc;
            this._itemLoc = itemLoc;
            this._showSer = this._serLoc.GetService<IShowService>();
            this._docInfo = docInfo;
        }
        public void SetView(ZaprosNP view)
        {
            // The browser's context menu is turned off before the embedded HTML resource is loaded
            // into it.
            view.webBrowser.IsWebBrowserContextMenuEnabled = false;
            view.webBrowser.DocumentText = Resource.Request_html;
        }
        public void SetDoc()
        {
            BindingDocument binding = new BindingDocument(this._docInfo, "Запрос налогоплательщика", this._serLoc);
            // This follows the same order as the declaration presenter's CloseView: store the
            // document first, then register it under "fns:SelectedDocument", then close the view.
            this._repository = this._serLoc.GetService<IFNSDocumentRepository>();
            IDocument doc = binding.CreateDocument();
            this._repository.Add(doc);
            this._itemLoc.Add(doc, "fns:SelectedDocument");
            this._showSer = this._serLoc.GetService<IShowService>();
            this._showSer.CloseActive();
        }
    }
}
