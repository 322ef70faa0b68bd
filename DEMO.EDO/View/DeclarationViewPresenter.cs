using System.Collections.Generic;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.PAO;
using DEMO.Utility.UIInterface.Commads;
using DEMO.Utility.Services;
using DEMO.Utility.PAO.DataAccessLayer.DataCreators;
using DEMO.EDO.Common;
using DEMO.Utility.PropertyHelpers;
using DEMO.EDO.DataCreator;
using DEMO.EDO.Repository;



namespace DEMO.EDO.View
{
    public class DeclarationViewPresenter : IDeclarationViewPresenter, IViewPresenter<DeclarationView>
    {
        DeclarationView _view;
        IServiceLocator _serLoc;
        IShowService _showSer;
        IItemLocator _itemLoc;
        IDocumentExchange doc;
        IEDODocumentRepository _repository;

        public DeclarationViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }

        #region IDeclarationViewPresenter Members
        public void SetView(DeclarationView view)
        {
            _view = view;
            // ShowTitle reads doc.Knd, so the document must be fetched from the item locator
            // before it is called.
            doc = _itemLoc.GetItem<IDocumentExchange>("edo:Document");
            // The editor holds the document while it is open and only Сохранить gives it back, so
            // the editor closed by Отмена or its × leaves neither key behind.
            _itemLoc.Remove("edo:Document");
            _itemLoc.Remove("edo:SelectedDocument");
            ShowTitle();
        }
        public void ShowTitle()
        {
            // Only СФ and Письмо change the view; any other kind leaves the picture and both
            // panels as they already are.
            switch (doc.Knd)
            {
                case Knd.СФ:
                    _view.pictureBox.Image = global::EDO.Properties.Resources.СФ;
                    _view.panelRazdelov.Visible = true;
                    _view.AddFiles.Visible = false;
                    break;

                case Knd.Письмо:
                    _view.pictureBox.Image = global::EDO.Properties.Resources.Letter;
                    _view.panelRazdelov.Visible = false;
                    _view.AddFiles.Visible = true;
                    break;
            }
        }
        public void CloseView()
        {
            // Closing this way drops the pending document without adding it to the repository,
            // and leaves no selected document behind that would read as saved.
            _itemLoc.Remove("edo:Document");
            _itemLoc.Remove("edo:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

        public void SetDocument()
        {
            _repository = _serLoc.GetService<IEDODocumentRepository>();
            _repository.Add(doc);

            // After saving, the document moves from edo:Document to edo:SelectedDocument, the key
            // GetReport reads on the exchange screen.
            _itemLoc.Remove("edo:Document");
            _itemLoc.Add(doc, "edo:SelectedDocument");
           
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        #endregion
    }
}
