/*
 * Offers two kinds, a document at format 5.01 and a letter at 1.00, listed once per presenter.
 * SetView binds them and hooks OK, and it must run before SelectDocument, because that method
 * reads the view's current row.
 */
using System;
using System.Collections.Generic;
using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.EDO.DataCreator;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.View
{
    /// <summary>
    /// First step of edo:Create: OK puts a new draft of the chosen kind under "edo:Document";
    /// cancel leaves the key unset.
    /// </summary>
    public class CreateDocumentViewPresenter : IViewPresenter<ICreateDocumentView>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private ICreateDocumentView _view;
        private List<IDocumentDefault> _defDocList;

        public CreateDocumentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            // Both dates of each kind are the moment the presenter was made.
            _defDocList = new List<IDocumentDefault>
            {
                new DocumentDefault(DocumentType.Document, "5.01", DateTime.Now, DateTime.Now),
                new DocumentDefault(DocumentType.Letter, "1.00", DateTime.Now, DateTime.Now)
            };
        }

        public void SetView(ICreateDocumentView view)
        {
            _view = view;
            _view.grid.DataSource = _defDocList;
            _view.ok.Click += (sender, e) => SelectDocument();
        }

        public void SelectDocument()
        {
            IDocumentDefault defDoc = _view.grid.CurrentRow == null ? null : _view.grid.CurrentRow.DataBoundItem as IDocumentDefault;
            // With no current row, or a row not bound to a kind, OK does nothing and the dialog
            // stays open.
            if (defDoc == null)
                return;
            // A letter row yields a draft with Knd.Письмо at version 1.00, and any other name
            // yields Knd.СФ; with ItemLocator, a document already under the key is replaced.
            _itemLoc.Add(DocumentCreator.Create(defDoc.Name, defDoc.Version), "edo:Document");
            _serLoc.GetService<IShowService>().CloseActive();
        }

        public void CloseView()
        {
            _itemLoc.Remove("edo:Document");
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
