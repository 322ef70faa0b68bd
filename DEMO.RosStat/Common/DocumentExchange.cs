/*
 * Holds one exchange document: report identity fields, a state string, its transaction list and
 * its pack list. The activities read and set State and walk DocumentTransactions, and the last
 * transaction decides whether a document can be closed. docRepository filters documents by State.
 * Every property is a plain read-write accessor with no checks.
 */
using System.Collections.Generic;
using DEMO.RosStat.Constans;
using System;

namespace DEMO.RosStat.Common
{
    public class DocumentExchange : IDocumentExchange
    {
        #region Constructor

        /// <summary>
        /// The lists are stored as given, not copied, so the caller's later changes show through; a
        /// null transaction list makes the activities' Count checks and GetTransaction throw.
        /// </summary>
        public DocumentExchange(string Header, string ID, string Year, string Kvartal, int NumberKvartal, int NumberReport, 
            string ReportType, string State, List<IDocumentTransaction> docExch, List<IDocumentPack> docPack)
        {
            _header = Header;
            _id = ID;
            _year = Year;
            _kvartal = Kvartal;
            _state = State;
            _numberKvartal = NumberKvartal;
            _numberReport = NumberReport;
            _reportType = ReportType;
            _docExch = docExch;
            _docPack = docPack;
            // Stays null until something sets it; SendActivity sets it when it promotes a document
            // to Processing.
            _recieveDate = null;
            // Construction time in local time.
            _createDate = DateTime.Now;
        }

        #endregion

        #region Variables

        private string _header;
        private string _id;
        private string _year;
        private string _kvartal;
        private int _numberKvartal;
        private int _numberReport;
        private string _reportType;
        /// <summary>
        /// Compared with the StateNames strings by ordinal equality, so the text must match
        /// exactly.
        /// </summary>
        private string _state;
        private List<IDocumentTransaction> _docExch;
        private List<IDocumentPack> _docPack;
        private DateTime? _createDate;
        private DateTime? _recieveDate;

        #endregion

        #region Methods

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public string Kvartal
        {
            get { return _kvartal; }
            set { _kvartal = value; }
        }

        public int NumberKvartal
        {
            get { return _numberKvartal; }
            set { _numberKvartal = value; }
        }

        public int NumberReport
        {
            get { return _numberReport; }
            set { _numberReport = value; }
        }

        public string ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        public List<IDocumentPack> DocumentPack
        {
            get { return _docPack; }
            set { _docPack = value; }
        }

        public List<IDocumentTransaction> DocumentTransactions
        {
            get { return _docExch; }
            set { _docExch = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public DateTime? createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public DateTime? recieveDate
        {
            get { return _recieveDate; }
            set { _recieveDate = value; }
        }

        #endregion

    }
}
