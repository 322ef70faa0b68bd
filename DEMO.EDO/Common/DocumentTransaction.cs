/*
 * One entry in an exchange's transaction history, made up of an icon, an optional timestamp, a
 * header, a state and a type, each exposed as a settable property that the activities update in
 * place.
 */
using System;
using System.Drawing;

namespace DEMO.EDO.Common
{
    public class DocumentTransaction:IDocumentTransaction
    {
        Image _icon;
        /// <summary>
        /// Nullable so an entry can exist without a time; the activities set it to DateTime.Now
        /// when they mark the entry sent or received.
        /// </summary>
        DateTime? _createDate;
        string _header;
        string _state;
        string _type;

        public DocumentTransaction(Image icon, DateTime? createDate, string Header, string State, string Type)
        {
            _icon = icon;
            _createDate = createDate;
            _header = Header;
            _state = State;
            _type = Type;
        }

        #region IDocumentTransaction Members

        public Image icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public DateTime? createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public string header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Holds StateTransactionNames values; an entry still at waiting is what the GetTransaction
        /// helpers pick up.
        /// </summary>
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Compared against StateTransactionNames.send or receive, which hold the same strings as
        /// TransactionTypeNames.
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion
    }
}
