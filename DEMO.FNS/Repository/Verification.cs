/*
 * Verification is a mutable holder for six values passed to its constructor, exposed to
 * IVerification through read-write properties that are each backed by one private field.
 */
using System;

namespace DEMO.FNS.Repository
{
    public class Verification : DEMO.FNS.Common.IVerification
    {
        private string _subject;
        private string _credentials;
        private string _prints;
        private DateTime _createDate;
        private DateTime _endDate;
        private string _open;

        /// <summary>
        /// No argument is checked: null strings and any DateTime pair, including an endDate before
        /// createDate, are stored as given.
        /// </summary>
        public Verification(string subject, string credentials, string prints, DateTime createDate, DateTime endDate,string open)
        {
            _subject = subject;
            _credentials = credentials;
            _prints = prints;
            _createDate = createDate;
            _endDate = endDate;
            _open = open;           
        }

        /// <summary>
        /// Every setter lets callers change a value after construction, so an instance is never
        /// fixed once built.
        /// </summary>
        public string subject { get { return _subject; } set { this._subject = value; } }
        public string credentials { get { return _credentials; } set { this._credentials = value; } }
        public string prints { get { return _prints; } set { this._prints = value; } }
        public DateTime createDate { get { return _createDate; } set { this._createDate = value; } }
        public DateTime endDate { get { return _endDate; } set { this._endDate = value; } }
        public string open { get { return _open; } set { this._open = value; } }
    }
}
