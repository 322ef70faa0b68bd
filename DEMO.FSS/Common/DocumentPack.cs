/*
 * Describes one document pack inside an exchange with four free-form strings: its kind, signing
 * type, file name and state. The constructor stores the arguments as given, and each property
 * reads or writes its field without checks or defaults.
 */
using System;

namespace DEMO.FSS.Common
{
    /// <summary>
    /// Класс определяющий пакет документов
    /// </summary>
    public class DocumentPack : IDocumentPack
    {
        private string _Type;
        private string _SignedType;
        private string _Name;
        private string _State;

        #region Конструкторы

        /// <summary>
        /// Argument order is Type, SignedType, Name, State; all four are strings, so swapped
        /// arguments still compile.
        /// </summary>
        public DocumentPack(string Type, string SignedType, string Name, string State)
        {
            _Type = Type;
            _SignedType = SignedType;
            _Name = Name;
            _State = State;
        }

        #endregion //Конструкторы

        #region IDocumentPack Members

        /// <summary>
        /// Вид документа
        /// </summary>
        public string Type 
        { 
            get { return _Type; }
            set { _Type = value; } 
        }

        /// <summary>
        /// Тип Подписи документа
        /// </summary>
        public string SignedType
        {
            get { return _SignedType; }
            set { _SignedType = value; }
        }

        /// <summary>
        /// Имя файла документа
        /// </summary>
        public string Name 
        { 
            get { return _Name; }
            set { _Name = value; } 
        }

        /// <summary>
        /// Состояние пакета
        /// </summary>
        public string State 
        {
            get { return _State; }
            set { _State = value; }
        }

        #endregion
    }
}
