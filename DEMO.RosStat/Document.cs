/*
 * Holds a document's OKUD code, name and state, plus four preset values that every new instance
 * starts with: a fixed file name, the report type ReportType.Report, today's short date and the
 * text "XML". All of these are plain read-write properties.
 */
using System;
using System.Collections.Generic;
using DEMO.RosStat.Constans;

namespace DEMO.RosStat
{
    public class Document
    {
        public Document(string okud, string name, string state)
        {
            _okud = okud;
            _name = name;
            _state = state;
        }

        #region Variables

        private string _name;
        private string _okud;
        private string _state;
        /// <summary>
        /// Every instance gets this same file name until FixName is set.
        /// </summary>
        private string _fixName = "0614046_2_4__0000000_0_0__20140228_der3324f0-433e-f560r4-46de30r-3ret98939359.xml";
        /// <summary>
        /// Uses the ReportType constant, so its text matches TransactionNames.Report exactly.
        /// </summary>
        private string _fixReportType = ReportType.Report;
        /// <summary>
        /// Taken once per instance: today's date in the current culture's short form.
        /// </summary>
        private string _fixDate = DateTime.Now.ToShortDateString();
        /// <summary>
        /// A fixed format label until Xml is set.
        /// </summary>
        private string _xml = "XML";

        #endregion

        #region Methods

        public string OKUD
        {
            get { return _okud; }
            set { _okud = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string FixName
        {
            get { return _fixName; }
            set { _fixName = value; }
        }

        public string FixReportType
        {
            get { return _fixReportType; }
            set { _fixReportType = value; }
        }

        public string FixDate
        {
            get { return _fixDate; }
            set { _fixDate = value; }
        }

        public string Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }
        #endregion
    }
}
