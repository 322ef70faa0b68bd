/*
 * Holds a named, versioned document template with its validity dates. The constructor sets all
 * four fields, and the IDocumentDefault properties expose each one for reading and writing.
 */
using System;

namespace DEMO.EDO.Common
{
    public class DocumentDefault : IDocumentDefault
    {
        string _name;
        string _version;
        DateTime _createDate;
        DateTime _endDate;

        /// <summary>
        /// Nothing ties endDate to createDate, so an end earlier than the start is kept as given.
        /// </summary>
        public DocumentDefault(string name, string version, System.DateTime createDate, System.DateTime endDate)
        {
            _name = name;
            _version = version;
            _createDate = createDate;
            _endDate = endDate;
        }

        #region IDocumentDefault Members

        public string Name
        {
            get { return _name; } 

            set { _name = value; }
        }

        public string Version
        {
            get { return _version; }

            set { _version = value; }
        }

        public System.DateTime createDate
        {
            get { return _createDate; }

            set { _createDate = value; }
        }

        public System.DateTime endDate
        {
            get { return _endDate; }

            set { _endDate = value; }
        }

        #endregion
    }
}
