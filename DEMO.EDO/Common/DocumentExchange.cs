/*
 * One document exchange: its header, type, dates, state, signing result, identifier, ordered
 * transaction history and counterparty list. The activities read and change State and DateStart
 * and inspect the transaction list, while the GetTransaction helpers scan that list front to back.
 * Every property is a plain read-write pass-through to its field.
 */
using System.Collections.Generic;
using System;

namespace DEMO.EDO.Common
{
	public class DocumentExchange : IDocumentExchange
	{
        string _header;
        string _docType;
        DateTime _dateCreate;
        /// <summary>
        /// Nullable so an exchange can exist without a processing start; SendActivity fills it when
        /// it moves the exchange into processing.
        /// </summary>
        DateTime? _dateStart;
        DateTime _dateEnd;
        string _state;
        string _signedType;
        string _id;
        /// <summary>
        /// Order matters: the activities treat the final element as the latest transaction when
        /// deciding whether the exchange is finished.
        /// </summary>
        List<IDocumentTransaction> _docExch;
        List<IContrAgent> _docPack;
        int _knd;
        string _version;

        /// <summary>
        /// The two lists are kept by reference, not copied, so changes made through
        /// DocumentTransactions or DocumentPack also appear in the caller's lists.
        /// </summary>
        public DocumentExchange( string header,string docType, DateTime dateCreate, DateTime dateStart,DateTime dateEnd,string State,int Knd,string Version, string signedType, string id, List<IDocumentTransaction> docExch, List<IContrAgent> docPack )
        {
           _header = header;
           _docType = docType;
           _dateCreate = dateCreate;
           _dateStart = null;
           _dateEnd = dateEnd;
           _state = State;
           _knd = Knd;
           _version = Version;
           _signedType = signedType;
           _id = id;
           _docExch = docExch;
           _docPack = docPack;
        }

        #region Документообмен Members

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { _dateCreate = value; }
        }

        public DateTime? DateStart
        {
            get { return _dateStart; }
            set { _dateStart = value; }
        }

        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        /// <summary>
        /// The activities compare this field with StateNames.InProcess and assign either InProcess
        /// or Send.
        /// </summary>
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string SignedType
        {
            get { return _signedType; }
            set { _signedType = value; }
        }
        
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public List<IDocumentTransaction> DocumentTransactions
        {
            get { return _docExch; }
            set { _docExch = value; }
        }

        public List<IContrAgent> DocumentPack
        {
            get { return _docPack; }
            set { _docPack = value; }
        }

        public string DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        public int Knd
        {
            get { return _knd; }
            set { _knd = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
