/*
 * Holds one transaction of an exchange document: icon, header, optional creation time, signature
 * type, state and type. GetTransactionForSend and GetTransactionForReceive select transactions by
 * state and type, and the activities then overwrite state and createDate on the same objects.
 */
using System;
using System.Drawing;

namespace DEMO.RosStat.Common
{
    public class DocumentTransaction : IDocumentTransaction
    {
        #region Constructors

        /// <summary>
        /// createDate may be null; the activities set it to the local current time when they mark
        /// the transaction.
        /// </summary>
        public DocumentTransaction(Image icon, string header, Nullable<DateTime> createDate, string signType, string State, string Type)
        {
            _icon = icon;
            _header = header;
            _createDate = createDate;
            _signType = signType;
            _state = State;
            _type = Type;
        }

        #endregion

        #region Variables

        private Image _icon;
        private string _header;
        private DateTime? _createDate;
        private string _state;
        private string _type;
        private string _signType;
        #endregion

        #region	Methods

        public Image icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public Nullable<DateTime> createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        /// <summary>
        /// The transaction counts as pending only while this equals StateExchangeNames.waiting.
        /// </summary>
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string signType
        {
            get { return _signType; }
            set { _signType = value; }
        }

        public string header
        {
            get { return _header; }
            set { _header = value; }
        }
        #endregion
    }
}
