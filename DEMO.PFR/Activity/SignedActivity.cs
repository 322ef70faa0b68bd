/*
 * Marks every document in the given list as StateNames.Signed, regardless of its earlier state. It
 * also records a progress log: a total count, one line per document and a closing line. The log is
 * exposed through processing and stays null until Run is called with a non-null list.
 */
using System;
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.Utility.Services;

namespace DEMO.PFR.Activity
{
    /// <summary>
    /// Действие подписать документ
    /// </summary>
    public class SignedActivity : IActivity
    {
        #region Private fields

        /// <summary>
        /// Список документов для подписи
        /// </summary>
        IEnumerable<IDocumentExchange> _docExchList;
        
        /// <summary>
        /// Список событий
        /// </summary>
        List<String> _processActivity;

        #endregion

        /// <summary>
        /// Конструктор класса действие для подписи
        /// </summary>
        /// <param name="docList"></param>
        /// <param name="serLoc"></param>
        public SignedActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docExchList = new List<IDocumentExchange>();

            _docExchList = docList;
        }

        #region Implementation of Activity


        /// <summary>
        /// Запуск подписи
        /// </summary>
        public void Run()
        {
            if (_docExchList != null)
            {
                // The sequence is copied into a List only to count it, so it is enumerated twice
                // in all.
                _processActivity = new List<String> { String.Format("Подписывается документов: {0}", new List<IDocumentExchange>(_docExchList).Count) };

                foreach (IDocumentExchange doc in _docExchList)
                {
                    // Header and ID are joined with no separator, e.g. header "A" and ID "7" give
                    // "A7".
                    _processActivity.Add(String.Format("Подписывается документ: {0}", doc.Header + doc.ID));
                    doc.State = StateNames.Signed;
                }
                _processActivity.Add("Подпись завершена");
            }
        }
        #endregion

        #region Implementation of Activity

        /// <summary>
        /// Список событий
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> processing
        {
            get { return _processActivity; }
        }

        #endregion
    }
}
