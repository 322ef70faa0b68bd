/*
 * Holds one entry of a document's pack: its type, signature type, name and state as strings, all
 * set by the constructor and writable later.
 */
using System;

namespace DEMO.RosStat.Common
{
    /// <summary>
    /// класс реализует типовой документ "Пакет документов"
    /// </summary>
    public class DocumentPack : IDocumentPack
    {
        #region Constructors

        public DocumentPack(string Type, string SignedType, string Name, string State)
        {
            _Type = Type;
            _SignedType = SignedType;
            _Name = Name;
            // Any string is accepted; nothing ties State or SignedType to the constant classes.
            _State = State;
        }

        #endregion

        #region Variables

        private string _Type;
        private string _SignedType;
        private string _Name;
        private string _State;
        #endregion

        #region Methods

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string SignedType
        {
            get { return _SignedType; }
            set { _SignedType = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        public string State
        {
            get { return _State; }
            set { _State = value; }
        }
        #endregion
    }
}
