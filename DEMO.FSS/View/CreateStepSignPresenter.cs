/*
 * Builds a quarterly report exchange record for the fund in one of three states: draft, signed, or
 * sent and accepted. Each create action puts together a one-item document pack and three
 * transaction rows, then wraps them in a DocumentExchange. It stores that record in the
 * repository, publishes it under "fss:SelectedDocument" and closes the active view. The cancel
 * path instead stores false under "pfr:NextStepMaster" and drops the shared "fss:DocumentPack"
 * item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DEMO.FSS.Repository;
using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.FSS.Common;
using DEMO.Resources.Properties;

namespace DEMO.FSS.View
{
    /// <summary>
    /// Presenter attached to a CreateStepSign view through SetView; no method here reads _view, so
    /// they run the same whether or not it has been set.
    /// </summary>
    public class CreateStepSignPresenter : ICreateStepSignPresenter
    {
        #region Поля
        private CreateStepSign _view;
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        private List<IDocumentPack> _docPackList;
        private DocumentExchange doc;
        private IFSSDocumentRepository _repository;
        private IItemLocator _itemLoc;

        private List<IDocumentTransaction> _listExchange = new List<IDocumentTransaction>();
        private List<IDocumentTransaction> _listPFR = new List<IDocumentTransaction>();
        private List<IDocumentTransaction> _listLetter = new List<IDocumentTransaction>();
        private List<IDocumentTransaction> _listTerminal = new List<IDocumentTransaction>();

        /// <summary>
        /// Value written to the item locator under "pfr:NextStepMaster": false when CloseAndRemove
        /// runs, true when CloseView runs.
        /// </summary>
        private bool NextStepMaster = false;
        
        /// <summary>
        /// Replaced with new lists by each create action, so a second action never appends to the
        /// previous record's pack or transactions.
        /// </summary>
        private List<IDocumentPack> _docPack;
        private List<IDocumentTransaction> _docTrans;
        private DocumentExchange _doc;
        
        Bitmap _paymentIcon;
        Bitmap _sendConfirmationIcon;
        Bitmap _receiptProtocolIcon;
        #endregion

        #region Конструктор
        public CreateStepSignPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            // Reads the pack list stored under "fss:DocumentPack"; CloseAndRemove later removes
            // that key.
            _docPackList = itemLoc.GetItem<List<IDocumentPack>>("fss:DocumentPack");
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            // The icons must exist before any create action, because each one passes them into
            // DocumentTransaction.
            bitmapCreate();
        }
        #endregion
        #region Настройки
        public void SetView(CreateStepSign view)
        {
            _view = view;
        }
        #endregion
        #region действия кнопок и элементов представления
        public void CloseAndRemove()
        {
            NextStepMaster = false;
            // CloseView writes true under this same key, so the value alone tells the two close
            // paths apart.
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _itemLoc.Remove("fss:DocumentPack");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        /// <summary>
        /// Only shows a warning message box with an OK button; nothing is created or closed.
        /// </summary>
        public void NotImplemented()
        {
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Событие после нажатия кнопки "Создать"
        /// </summary>
        public void CreateDocument()
        {
            // The last argument, "Черновик", is the pack status, and the exchange below gets the
            // same status. The two signing variants differ from this method only in these two
            // strings.
            _docPack = new List<IDocumentPack>();
            _docPack.Add(new DocumentPack("Расчет Форма-4 ФСС РФ", "Непроверен",
                "0e043fu39dj3d923kd90234.bin", "Черновик"));

            _docTrans = new List<IDocumentTransaction>();
            // Only the first transaction gets a timestamp; the confirmation and protocol rows pass
            // null as their date.
            _docTrans.Add(new DocumentTransaction(_paymentIcon, "Расчет", DateTime.Now,
                                              "Успешно", "Отправлено", "Отправлено"));
            _docTrans.Add(new DocumentTransaction(_sendConfirmationIcon, "Подтверждение отправки", null,
                                              "Успешно", "Ожидание", "Получено"));
            _docTrans.Add(new DocumentTransaction(_receiptProtocolIcon, "Протокол с квитанцией от ФСС", null,
                                              "Успешно", "Ожидание", "Получено"));
            // The three DateTime.Now calls are evaluated one after another, so the three dates can
            // differ by a few ticks.
            _doc = new DocumentExchange("2014", "За 9 месяцев", DateTime.Now, DateTime.Now,
                                       DateTime.Now, "Черновик",
                                       "Непроверен", _docTrans, _docPack);
            // The repository is fetched again from the service locator rather than reusing the
            // instance from the constructor.
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            _repository.Add(_doc);
            // Makes the new record reachable by other views under this key before the dialog
            // closes.
            _itemLoc.Add(_doc, "fss:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        /// <summary>
        /// Событие после нажатия кнопки "Создать, подписать"
        /// </summary>
        public void CreateAndSignDocument()
        {
            _docPack = new List<IDocumentPack>();
            // The pack and the exchange record are stored as signed.
            _docPack.Add(new DocumentPack("Расчет Форма-4 ФСС РФ", "Непроверен",
                "0e043fu39dj3d923kd90234.bin", "Подписан"));

            _docTrans = new List<IDocumentTransaction>();
            _docTrans.Add(new DocumentTransaction(_paymentIcon, "Расчет", DateTime.Now,
                                              "Успешно", "Отправлено", "Отправлено"));
            _docTrans.Add(new DocumentTransaction(_sendConfirmationIcon, "Подтверждение отправки", null,
                                              "Успешно", "Ожидание", "Получено"));
            _docTrans.Add(new DocumentTransaction(_receiptProtocolIcon, "Протокол с квитанцией от ФСС", null,
                                              "Успешно", "Ожидание", "Получено"));
            // Exchange status "Подписан" matches the pack status set above.
            _doc = new DocumentExchange("2014", "За 9 месяцев", DateTime.Now, DateTime.Now,
                                       DateTime.Now, "Подписан",
                                       "Непроверен", _docTrans, _docPack);
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            _repository.Add(_doc);
            _itemLoc.Add(_doc, "fss:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        /// <summary>
        /// Событие после нажатия кнопки "Создать, подписать, отправить"
        /// </summary>
        public void CreateAndSendDocument()
        {
            // Pack status "Завершен" and exchange status "Отправлен/Принят" are the only
            // differences from CreateDocument; the transaction rows are the same.
            _docPack = new List<IDocumentPack>();
            _docPack.Add(new DocumentPack("Расчет Форма-4 ФСС РФ", "Непроверен",
                "0e043fu39dj3d923kd90234.bin", "Завершен"));

            _docTrans = new List<IDocumentTransaction>();
            _docTrans.Add(new DocumentTransaction(_paymentIcon, "Расчет", DateTime.Now,
                                              "Успешно", "Отправлено", "Отправлено"));
            _docTrans.Add(new DocumentTransaction(_sendConfirmationIcon, "Подтверждение отправки", null,
                                              "Успешно", "Ожидание", "Получено"));
            _docTrans.Add(new DocumentTransaction(_receiptProtocolIcon, "Протокол с квитанцией от ФСС", null,
                                              "Успешно", "Ожидание", "Получено"));
            _doc = new DocumentExchange("2014", "За 9 месяцев", DateTime.Now, DateTime.Now,
                                       DateTime.Now, "Отправлен/Принят",
                                       "Непроверен", _docTrans, _docPack);
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            _repository.Add(_doc);
            _itemLoc.Add(_doc, "fss:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        /// <summary>
        /// Same close sequence as CloseAndRemove, but it writes true and leaves "fss:DocumentPack"
        /// in place.
        /// </summary>
        private void CloseView()
        {
            NextStepMaster = true;
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        #endregion
        #region Вспомогательные функции
        /// <summary>
        /// Создание прозрачных битмапов
        /// </summary>
        private void bitmapCreate()
        {
            // MakeTransparent changes the bitmap object assigned to the field.
            _paymentIcon = Resource.GniSend;
            _paymentIcon.MakeTransparent();
            _sendConfirmationIcon = Resource.GniRest;
            _sendConfirmationIcon.MakeTransparent();
            // Both this field and _sendConfirmationIcon come from Resource.GniRest, so the
            // confirmation and protocol rows show the same picture.
            _receiptProtocolIcon = Resource.GniRest;
            _receiptProtocolIcon.MakeTransparent(); 
        }
        #endregion
    }
}
