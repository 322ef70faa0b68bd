/*
 * Holds one exchange transaction of a document: an icon, an optional time, a header, a current
 * state and a transfer type. Templates start in state "Ожидание", and the send or receive
 * activities later set the state to the type's value and stamp the time.
 */
using System;
using System.Drawing;

namespace DEMO.FNS.Common
{
    public class DocumentTransaction : IDocumentTransaction
    {
        Image _icon;
        /// <summary>
        /// Null when created from the templates, and set to DateTime.Now when an activity processes
        /// the transaction.
        /// </summary>
        DateTime? _createDate;
        string _header; // заголовок - тема сообщения, является атрибутом 'Примечание' для файла транзаций, совпадает с заголовком документа IDocument
        string _state; // Состояние транзакции: 'Ожидание', 'Получено', 'Отправлено'
        string _type; // тип передачи транзакции 'Получено', 'Отправлено'

        /// <summary>
        /// The capitalised parameters map in order to the header, state and type fields.
        /// </summary>
        public DocumentTransaction(Image icon, DateTime? createDate, string Header, string State, string Type)
        {
            _icon = icon;
            _createDate = createDate;
            _header = Header;
            _state = State;
            _type = Type;
        }

        public Image icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
            }
        }

        public DateTime? createDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                _createDate = value;
            }
        }

        public string header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        /// <summary>
        /// Compared with the literal "Ожидание" by the filters and the activities, so spelling
        /// matters.
        /// </summary>
        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
    }
}
