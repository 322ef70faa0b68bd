/*
 * Holds one exchange message: an icon image, a header, a nullable creation date and three strings.
 * The transaction helpers match state against the waiting text and type against a direction. The
 * activities then overwrite state and createDate in place.
 */
using System;
using System.Drawing;

namespace DEMO.FSS.Common
{
    /// <summary>
    /// Класс, определяющий сообщение обмена
    /// </summary>
    public class DocumentTransaction : IDocumentTransaction
    {
        private Image _icon;
        private string _header;
        /// <summary>
        /// Nullable, so a message can exist without a date; the activities set it to the local time
        /// when they change the state.
        /// </summary>
        private DateTime? _createDate;
        /// <summary>
        /// Holds StateExchangeNames values; a message is picked up by the helpers only while this
        /// equals the waiting text.
        /// </summary>
        private string _state;
        private string _type;
        private string _signType;

        #region Конструкторы

        /// <summary>
        /// State and Type are adjacent strings after signType, so swapping them compiles but breaks
        /// the matching in GetTransactionForSend and GetTransactionForReceive.
        /// </summary>
        public DocumentTransaction(Image icon, string header, DateTime? createDate, string signType, string State, string Type)
        {
            _icon = icon;
            _header = header;
            _createDate = createDate;
            _signType = signType;
            _state = State;
            _type = Type;
        }

        #endregion //Конструкторы

        #region IDocumentTransaction Members

        /// <summary>
        /// Иконка из списка вложенных файлов
        /// </summary>
        public Image icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Дата создания сообщения
        /// </summary>
        public DateTime? createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        /// <summary>
        /// Состояние документа
        /// </summary>
        public string state 
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Тип
        /// </summary>
        public string type 
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Тип Подписи
        /// </summary>
        public string signType
        {
            get { return _signType; }
            set { _signType = value; }
        }

        /// <summary>
        /// Заголовок
        /// </summary>
        public string header 
        {
            get { return _header; }
            set { _header = value; }
        }

        #endregion
    }
}
