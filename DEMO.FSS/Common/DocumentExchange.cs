/*
 * Holds one reporting exchange: its year and period, three dates, a State string from StateNames,
 * a signing status, and two mutable lists of message transactions and document packs. Every
 * property reads and writes its field directly, with no checks. The constructor stores the given
 * list references, so the caller and the exchange share the same lists. The activities read State
 * and DocumentTransactions and write State and DateStart. The last element of DocumentTransactions
 * decides whether an exchange is finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DEMO.FSS.Common
{
    /// <summary>
    /// Класс, определяющий обьект обмена документов
    /// </summary>
    public class DocumentExchange : IDocumentExchange
    {
        string _Yaer;
        string _Month;
        DateTime _dateCreate;
        /// <summary>
        /// Nullable, unlike the other dates, so an exchange can have no start date; SendActivity
        /// sets it when it moves an exchange into Processing.
        /// </summary>
        DateTime? _dateStart;
        DateTime _dateEnd;
        /// <summary>
        /// Holds a StateNames text; the send and receive activities act only on the Processing
        /// value and finish with the Send value.
        /// </summary>
        string _state;
        string _signedType;
        
        /// <summary>
        /// Ordered message list: the transaction helpers scan it from the front and the activities
        /// inspect its last element, so order matters.
        /// </summary>
        List<IDocumentTransaction> _docExch;
        List<IDocumentPack>  _docPack;

        #region Конструкторы

        public DocumentExchange(string year, string month, DateTime dateCreate, DateTime dateStart, 
            DateTime dateEnd, string State, string SignedType, List<IDocumentTransaction> docExch, List<IDocumentPack> docPack)
        {
            _Yaer = year;
            _Month = month;
            _dateCreate = dateCreate;
            _dateStart = null;
            _dateEnd = dateEnd;
            _state = State;
            _signedType = SignedType;
            _docExch = docExch;
            _docPack = docPack;
        }

        #endregion  //Конструкторы

        #region IDocumentExchange Members

        /// <summary>
        /// Год отчета
        /// </summary>
        public string Yaer
        {
            get { return _Yaer; }
            set { _Yaer = value; }
        }

        /// <summary>
        /// Отчетный период
        /// </summary>
        public string Month
        {
            get { return _Month; }
            set { _Month = value; }
        }

        /// <summary>
        /// Дата создания документа
        /// </summary>
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { _dateCreate = value; }
        }

        /// <summary>
        /// Дата начала обработки документа
        /// </summary>
        public DateTime? DateStart
        {
            get { return _dateStart; }
            set { _dateStart = value; }
        }

        /// <summary>
        /// Дата окончания обработки документа
        /// </summary>
        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        /// <summary>
        /// Состояние документа
        /// </summary>
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Статус Подписи документов
        /// </summary>
        public string SignedType
        {
            get { return _signedType; }
            set { _signedType = value; }
        }

        /// <summary>
        /// Список пакетов документов
        /// </summary>
        public List<IDocumentPack> DocumentPack
        {
            get { return _docPack; }
            set { _docPack = value; }
        }

        /// <summary>
        /// Список сообщений для  обмена
        /// </summary>
        public List<IDocumentTransaction> DocumentTransactions
        {
            // Returns the stored list itself, so adding to or changing its items changes this
            // exchange.
            get { return _docExch; }
            set { _docExch = value; }
        }
        #endregion
    }
}
