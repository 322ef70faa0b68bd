using System;
using System.Collections.Generic;
using System.Drawing;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.PFR.Repository;
using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.Resources.Properties;

namespace DEMO.PFR.View
{
    /// <summary>
    /// Presenter for the signing step. Each create action wraps the packs handed on under
    /// "pfr:DocumentPack" into an exchange with its message chain, stores it, publishes it as
    /// "pfr:SelectedDocument" and lets the wizard go on. The state chosen tells the module what to
    /// do next: "Черновик" keeps a draft, "Подписан" signs it, "Отправлен/Принят" signs and sends it.
    /// </summary>
    public class CreateStepSignPresenter
    {
        #region Поля
        private CreateStepSign _view;
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        private List<IDocumentPack> _docPackList;
        private IPFRDocumentRepository _repository;
        private IItemLocator _itemLoc;
        private String _docType;

        private bool NextStepMaster = false;

        Bitmap bmpSend;
        Bitmap bmpReceive;
        #endregion

        #region Конструктор
        public CreateStepSignPresenter(IServiceLocator serLoc, IItemLocator itemLoc, String docType)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _docType = docType;
            _docPackList = itemLoc.GetItem<List<IDocumentPack>>("pfr:DocumentPack");
            _repository = _serLoc.GetService<IPFRDocumentRepository>();
            _showSer = _serLoc.GetService<IShowService>();
            bmpSend = Resource.GniSend;
            bmpSend.MakeTransparent();
            bmpReceive = Resource.GniRest;
            bmpReceive.MakeTransparent();
        }
        #endregion

        public void SetView(CreateStepSign view)
        {
            _view = view;
        }

        #region действия кнопок
        public void CloseAndRemove()
        {
            NextStepMaster = false;
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _itemLoc.Remove("pfr:DocumentPack");
            _showSer.CloseActive();
        }

        /// <summary>Событие после нажатия кнопки "Создать"</summary>
        public void CreateDocument()
        {
            CreateExchange(StateNames.Create);
        }

        /// <summary>Событие после нажатия кнопки "Создать и подписать"</summary>
        public void CreateAndSignDocument()
        {
            CreateExchange(StateNames.Signed);
        }

        /// <summary>Событие после нажатия кнопки "Создать и отправить"</summary>
        public void CreateAndSendDocument()
        {
            CreateExchange(StateNames.Processing);
        }
        #endregion

        /// <summary>
        /// The first message (the packs) and the last (the receipt for the answer) are sent, the
        /// replies between them are received; all of them wait at first.
        /// </summary>
        private void CreateExchange(String state)
        {
            String[] names = _docType == DocumentType.Query
                ? new[] { TransactionNames.Query, TransactionNames.ServerConfirmation, TransactionNames.ReceiptQuery,
                          TransactionNames.Answer, TransactionNames.ReceiptAnswer }
                : new[] { TransactionNames.PFRInfo, TransactionNames.ServerConfirmation, TransactionNames.ReceiveConfirmation,
                          TransactionNames.Protocol, TransactionNames.ReceiptProtocol };
            List<IDocumentTransaction> docTrans = new List<IDocumentTransaction>();
            for (int i = 0; i < names.Length; i++)
            {
                bool send = i == 0 || i == names.Length - 1;
                docTrans.Add(new DocumentTransaction(send ? bmpSend : bmpReceive, null, SignedType.Signed, names[i],
                    StateExchangeNames.waiting, send ? TransactionTypeNames.Send : TransactionTypeNames.Receive));
            }
            List<String> ids = new List<String>();
            foreach (IDocumentPack pack in _docPackList)
                ids.Add(pack.id);
            DocumentExchange doc = new DocumentExchange(_docType, _docType, DateTime.Now, DateTime.Now, DateTime.Now,
                state, SignedType.UnSigned, String.Join(", ", ids.ToArray()), docTrans, _docPackList);
            _repository.Add(doc);
            _itemLoc.Add(doc, "pfr:SelectedDocument");
            CloseView();
        }

        private void CloseView()
        {
            // True tells the wizard that an exchange was made.
            NextStepMaster = true;
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _showSer.CloseActive();
        }
    }
}
