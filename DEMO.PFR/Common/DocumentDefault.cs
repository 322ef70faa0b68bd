using System;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс базовых документов для создания обменов
    /// </summary>
    public class DocumentDefault : IDocumentDefault
    {
        #region Private fields

        /// <summary>
        /// Название
        /// </summary>
        private String _name;

        /// <summary>
        /// Версия
        /// </summary>
        private String _version;

        /// <summary>
        /// Дата создания
        /// </summary>
        private DateTime _createDate;

        /// <summary>
        /// Дата окончания
        /// </summary>
        private DateTime _endDate;

        #endregion

        /// <summary>
        /// Конструктор класса базовых документов
        /// </summary>
        /// <param name="name"></param>
        /// <param name="version"></param>
        /// <param name="createDate"></param>
        /// <param name="endDate"></param>
        public DocumentDefault(String name, String version, DateTime createDate,
            DateTime endDate)
        {
            // Values are stored as given. There are no null checks and no check that endDate is
            // not before createDate.
            _name = name;
            _version = version;
            _createDate = createDate;
            _endDate = endDate;
        }

        #region Implementation of IDocumentDefault

        /// <summary>
        /// Название
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Версия
        /// </summary>
        public String Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        public DateTime createDate
        {
            // Both dates stay writable after construction, and nothing here keeps endDate on or
            // after createDate.
            get { return _createDate; }
            set { _createDate = value; }
        }

        /// <summary>
        /// Дата окончания
        /// </summary>
        public DateTime endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        #endregion
    }
}
