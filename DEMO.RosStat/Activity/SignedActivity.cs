/*
 * Sets every document in the given list to Signed, whatever its current state, and records
 * progress lines: a count, one line per document with its quoted ID and its Header, and a closing
 * line.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using DEMO.Utility.Services;
using DEMO.RosStat.Common;
using System.Collections.Generic;
using DEMO.RosStat.Constans;

namespace DEMO.RosStat.Activity
{
    public class SignedActivity : IActivity
    {
        #region Constructor

        public SignedActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docExchList = new List<IDocumentExchange>();
            _docExchList = docList;
        }

        #endregion

        #region Variables

        private IEnumerable<IDocumentExchange> _docExchList;
        private List<string> _processActivity;

        #endregion

        public void Run()
        {
            if (_docExchList != null)
            {
                // The list copy only serves the count; the sequence is enumerated again below.
                _processActivity = new List<string>() { string.Format("Подписывается документов: {0}", new List<IDocumentExchange>(_docExchList).Count) };
                foreach (IDocumentExchange docEx in _docExchList)
                {
                    _processActivity.Add(string.Format("Подписывается документ: {0}", "\'" + docEx.ID + "\'" + " за "+docEx.Header));
                    docEx.State = StateNames.Signed;
                }
                _processActivity.Add("Подпись завершена");
            }
            
        }

        /// <summary>
        /// Null until Run has run with a non-null list.
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }

    }
}
