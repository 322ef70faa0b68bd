/*
 * Marks every exchange in the given list as Signed and records one progress line per exchange
 * naming its period and year; no exchange is skipped because of its state. The text is read
 * through processing after Run.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.FSS.Common;
using DEMO.FSS.Constans;

namespace DEMO.FSS.Activity
{
    public class SignedActivity : IActivity
    {
        IEnumerable<IDocumentExchange> _docExchList;
        List<String> _processActivity;

        public SignedActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docExchList = new List<IDocumentExchange>();
            _docExchList = docList;
        }

        #region IActivity Members

        /// <summary>
        /// Подпись документов
        /// </summary>
        public void Run()
        {
            if (_docExchList != null)
            {
                // The count is taken by copying the sequence into a list, so the sequence is
                // enumerated twice in Run.
                _processActivity = new List<string>()
                {
                    String.Format("Подписывается документов: {0}", new List<IDocumentExchange>(_docExchList).Count)
                };

                foreach (var exchange in _docExchList)
                {
                    // Example: Month "март" and Yaer "2020" give "Подписывается документ: 'март'
                    // за 2020".
                    _processActivity.Add(String.Format("Подписывается документ: {0}", "'" + exchange.Month + "' за " + exchange.Yaer));
                    // Overwrites any previous State; for example, an exchange in Processing also
                    // becomes Signed.
                    exchange.State = StateNames.Signed;
                }

                _processActivity.Add("Подпись завершена");
            }
        }

        /// <summary>
        /// Вернуть сообщения процесса
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }

        #endregion
    }
}
