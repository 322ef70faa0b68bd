using System;
using System.Collections.Generic;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс документа обмена
    /// </summary>
    public class DocumentExchange : IDocumentExchange
    {
        #region Private fields
        
        /// <summary>
        /// Заголовок
        /// </summary>
        private String _header;

        /// <summary>
        /// Тип документа
        /// </summary>
        private String _docType;

        /// <summary>
        /// Дата создания
        /// </summary>
        private DateTime _dateCreate;

        /// <summary>
        /// Нулевая дата для отправки
        /// </summary>
        private Nullable<DateTime> _dateStart;

        /// <summary>
        /// Дата завершения
        /// </summary>
        private DateTime _dateEnd;

        /// <summary>
        /// Состояние
        /// </summary>
        String _state;

        /// <summary>
        /// Тип подписи
        /// </summary>
        String _signedType;

        /// <summary>
        /// Идентификатор
        /// </summary>
        String _id;

        /// <summary>
        /// Список транзакций
        /// </summary>
        List<IDocumentTransaction> _docExch;

        /// <summary>
        /// Список пакетов
        /// </summary>
        List<IDocumentPack> _docPack;

        #endregion

        /// <summary>
        /// Конструктор класса документа обмена
        /// </summary>
        /// <param name="header"></param>
        /// <param name="docType"></param>
        /// <param name="dateCreate"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="State"></param>
        /// <param name="signedType"></param>
        /// <param name="id"></param>
        /// <param name="docExch"></param>
        /// <param name="docPack"></param>
        public DocumentExchange(String header, String docType, DateTime dateCreate, DateTime dateStart, DateTime dateEnd,
            String State, String signedType, String id, 
            List<IDocumentTransaction> docExch, List<IDocumentPack> docPack)
        {
            // Values are stored as given, with no null checks.
            _header = header;
            _docType = docType;
            _dateCreate = dateCreate;
            _dateStart = null;
            _dateEnd = dateEnd;
            _state = State;
            _signedType = signedType;

            _id = id;


            // Both lists are kept by reference, not copied. The caller and this document share
            // them, and the activities change the transactions inside in place.
            _docExch = docExch;

            _docPack = docPack;
        }

        #region Implementation of IDocumentExchange
        /// <summary>
        /// Заголовок
        /// </summary>
        public String Header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { _dateCreate = value; }
        }

        /// <summary>
        /// Нулевая дата для отправки
        /// </summary>
        public Nullable<DateTime> DateStart
        {
            // SendActivity sets this to the local time when it moves the document into Processing.
            // Until something sets it, it reads null.
            get { return _dateStart; }
            set { _dateStart = value; }
        }

        /// <summary>
        /// Дата окончания
        /// </summary>
        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        /// <summary>
        /// Состояние
        /// </summary>
        public String State
        {
            // Compared with StateNames constants by exact text. The activities move it to
            // Processing, Signed and End.
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Тип подписи
        /// </summary>
        public String SignedType
        {
            get { return _signedType; }
            set { _signedType = value; }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public String ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Список транзакций
        /// </summary>
        public List<IDocumentTransaction> DocumentTransactions
        {
            // Order matters here. Send and receive scan transactions front to back, and the
            // activities read the last entry to decide on End. For that the list must be non-null
            // and non-empty.
            get { return _docExch; }
            set { _docExch = value; }
        }

        /// <summary>
        /// Список пакетов
        /// </summary>
        public List<IDocumentPack> DocumentPack
        {
            get { return _docPack; }
            set { _docPack = value; }
        }

        /// <summary>
        /// Тип документа
        /// </summary>
        public String DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        #endregion
    }
}
