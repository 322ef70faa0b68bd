using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// First step of the wizard that sends a local report form: the form selected under
    /// "RosStat:SelectedDirtyDocument" is the one file of the exchange.
    /// </summary>
    public class CreateDocExhPresenter : WizardStepPresenter, ICreateDocExhPresenter
    {
        private CreateDocExch _view;
        private Document _document;

        public CreateDocExhPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
            _document = itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument");
        }

        public void SetView(CreateDocExch view)
        {
            _view = view;
            _view.document.Text = _document.OKUD + " " + _document.Name;
        }

        public void SetDocument()
        {
            SetPack(new List<IDocumentPack>
            {
                new DocumentPack(_document.Name, SignedType.UnSigned, _document.FixName, StatePackNames.Create)
            });
        }

        public void CloseView()
        {
            Cancel();
        }
    }
}
