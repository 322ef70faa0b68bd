using System;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс пакетов документа
    /// </summary>
    public class DocumentPack : IDocumentPack
    {
        #region Private fields

        /// <summary>
        /// Наименование пакета
        /// </summary>
        private String _name;

        /// <summary>
        /// Дата создания пакета
        /// </summary>
        private DateTime _dateCreate;

        /// <summary>
        /// Тип пакета
        /// </summary>
        private String _type;

        /// <summary>
        /// Тип контента
        /// </summary>
        private String _contentType;

        /// <summary>
        /// Состояние пакета
        /// </summary>
        private String _state;

        /// <summary>
        /// Идентификатор
        /// </summary>
        private String _id;

        #endregion

        /// <summary>
        /// Конструктор класса пакеты документа
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dateCreate"></param>
        /// <param name="type"></param>
        /// <param name="contentType"></param>
        /// <param name="state"></param>
        /// <param name="id"></param>
        public DocumentPack(String name, DateTime dateCreate, String type, String contentType,
            String state, String id)
        {
            // Values are stored as given, with no null checks or validation.
            _name = name;
            _dateCreate = dateCreate;

            _type = type;
            _contentType = contentType;
            _state = state;
            _id = id;

        }

        #region Implementation of IDocumentPack

        /// <summary>
        /// Наименование пакета
        /// </summary>
        public String Name
        {
            // Every property is writable, so anyone holding a reference to the pack sees later
            // changes.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Дата создания пакета
        /// </summary>
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { _dateCreate = value; }
        }

        /// <summary>
        /// Тип пакета
        /// </summary>
        public String Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Тип контента
        /// </summary>
        public String ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        /// <summary>
        /// Состояние пакета
        /// </summary>
        public String State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion
    }
}
