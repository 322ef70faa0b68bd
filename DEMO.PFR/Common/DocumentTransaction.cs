using System;
using System.Drawing;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс документов транзакций
    /// </summary>
    public class DocumentTransaction : IDocumentTransaction
    {
        #region Private fields
        
        /// <summary>
        /// Иконка
        /// </summary>
        private Image _icon;

        /// <summary>
        /// Дата создания
        /// </summary>
        private Nullable<DateTime> _createDate;

        /// <summary>
        /// Заголовок
        /// </summary>
        private String _header;

        /// <summary>
        /// Состояние
        /// </summary>
        private String _state;

        /// <summary>
        /// Тип
        /// </summary>
        private String _type;

        /// <summary>
        /// Тип подписи
        /// </summary>
        private String _signType;

        #endregion

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="createDate"></param>
        /// <param name="signType"></param>
        /// <param name="Header"></param>
        /// <param name="State"></param>
        /// <param name="Type"></param>
        public DocumentTransaction(Image icon, Nullable<DateTime> createDate, String signType, 
            String Header, String State, String Type)
        {
            // Values are stored as given. The image is held by reference, and this class never
            // disposes it.
            _icon = icon;
            _createDate = createDate;
            _header = Header;
            _signType = signType;
            _state = State;
            _type = Type;
        }

        #region Implementation of IDocumentTransaction

        /// <summary>
        /// Иконка
        /// </summary>
        public Image icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        public Nullable<DateTime> createDate
        {
            // SendActivity and ReceiveActivity overwrite this with the local time of sending or
            // receiving. After that it no longer holds the value passed in.
            get { return _createDate; }
            set { _createDate = value; }
        }

        /// <summary>
        /// Заголовок
        /// </summary>
        public String header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Состояние
        /// </summary>
        public String state
        {
            // Only transactions whose state has the exact text of StateExchangeNames.waiting are
            // picked up for sending or receiving.
            get { return _state;}
            set { _state = value; }
        }

        /// <summary>
        /// Тип
        /// </summary>
        public String type
        {
            // Matched against StateExchangeNames.send and StateExchangeNames.receive, whose text
            // equals TransactionTypeNames.Send and TransactionTypeNames.Receive.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Тип подписи
        /// </summary>
        public String signType
        {
            get { return _signType; }
            set { _signType = value; }
        }

        #endregion
    }
}
