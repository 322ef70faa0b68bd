using System;
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.RosStat.Repository;
using DEMO.Utility;
using DEMO.Utility.Services;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Presenter for the signing step. Each create action builds an exchange of the report type
    /// from the files under "RosStat:DocumentPack", with its report already sent and the two
    /// receipts awaited; stores it, selects it as "RosStat:SelectedDocument" and goes on. The
    /// actions differ in the exchange's state: a draft, signed, or ready to be sent (which the
    /// wizard then signs and sends).
    /// </summary>
    public class CreateStepSignPresenter : WizardStepPresenter, ICreateStepSignPresenter
    {
        private CreateStepSign _view;
        private IRosStatDocumentRepository _repository;
        private string _reportType;

        public CreateStepSignPresenter(IServiceLocator serLoc, IItemLocator itemLoc, string reportType)
            : base(serLoc, itemLoc)
        {
            _reportType = reportType;
            _repository = serLoc.GetService<IRosStatDocumentRepository>();
        }

        public void SetView(CreateStepSign view)
        {
            _view = view;
        }

        public void CreateDocument()
        {
            Create(StateNames.Create);
        }

        public void CreateAndSignDocument()
        {
            Create(StateNames.Signed);
        }

        public void CreateAndSendDocument()
        {
            Create(StateNames.ForInProcess);
        }

        public void CloseAndRemove()
        {
            Cancel();
        }

        private void Create(string state)
        {
            List<IDocumentTransaction> docTrans = new List<IDocumentTransaction>
            {
                new DocumentTransaction(Resources.upLoad1, _reportType, DateTime.Now,
                    SignedType.Signed, TransactionTypeNames.Send, TransactionTypeNames.Send),
                new DocumentTransaction(Resources.control, TransactionNames.OperatorConfirmation, null,
                    SignedType.Signed, StateExchangeNames.waiting, TransactionTypeNames.Receive),
                new DocumentTransaction(Resources.InfoImage, TransactionNames.IzvReceipt, null,
                    SignedType.Signed, StateExchangeNames.waiting, TransactionTypeNames.Receive)
            };
            int kvartal = (DateTime.Now.Month + 2) / 3;
            int number = new List<IDocumentExchange>(_repository.GetAll()).Count + 1;
            string year = DateTime.Now.Year.ToString();
            DocumentExchange doc = new DocumentExchange(string.Format("{0} квартал {1} г.", kvartal, year),
                number.ToString("D6"), year, kvartal + " квартал", kvartal, number, _reportType, state,
                docTrans, _itemLoc.GetItem<List<IDocumentPack>>("RosStat:DocumentPack"));
            _repository.Add(doc);
            _itemLoc.Add(doc, "RosStat:SelectedDocument");
            CloseStep(true);
        }
    }
}
