/*
 * Runs the send step for a batch of exchange documents. Documents already in StateNames.Processing
 * contribute their next run of waiting send transactions via GetTransactionForSend, and these are
 * stamped as sent with the current time. Every other document is switched to Processing with
 * DateStart set, and counts as one message. Afterwards any document whose last transaction is no
 * longer waiting is marked StateNames.End. Progress messages are rebuilt on each Run and read
 * through processing.
 */
using System;
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.Utility.Services;

namespace DEMO.PFR.Activity
{
    /// <summary>
    /// Действие отправка документа
    /// </summary>
    public class SendActivity : IActivity
    {
        #region Private fields
        /// <summary>
        /// Список документов для отправки
        /// </summary>
        IEnumerable<IDocumentExchange> _docList;
        
        /// <summary>
        /// Список событий
        /// </summary>
        List<String> _processActivity;

        /// <summary>
        /// Получение транзакций для отправки
        /// </summary>
        GetTransactionForSend _sendTransaction;

        #endregion

        /// <summary>
        /// Конструктор класса для отправки
        /// </summary>
        /// <param name="docList"></param>
        /// <param name="serLoc"></param>
        public SendActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();

            _docList = docList;

            _sendTransaction = new GetTransactionForSend();
        }

        #region Implementation of Activity

        /// <summary>
        /// Запуск отправки
        /// </summary>
        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactionList = new List<IDocumentTransaction>();

                List<IDocumentExchange> docWithoutTransaction = new List<IDocumentExchange>();

                // Documents not yet in Processing are collected before any state changes, so their
                // transactions are skipped in this run even though they are switched to Processing
                // below.
                foreach (IDocumentExchange doc in _docList)
                {
                    if (doc.State != StateNames.Processing)
                        docWithoutTransaction.Add(doc);
                }

                foreach (IDocumentExchange doc in _docList)
                {
                    if (!docWithoutTransaction.Contains(doc))
                    {
                        List<IDocumentTransaction> transaction = _sendTransaction.GetTransaction(doc);

                        if (transaction != null)
                            foreach(IDocumentTransaction trans in transaction)
                                transactionList.Add(trans);
                    }
                }

                _processActivity = new List<String>() { "Подключение к mail.exchange.example...", 
                    "Начата отправка почты..." };

                // Counts documents being started plus transactions; e.g. 2 new documents and one
                // open document with 3 waiting sends give 5.
                _processActivity.Add(String.Format("Сообщений для отправки: {0}", docWithoutTransaction.Count + transactionList.Count));

                foreach (IDocumentExchange doc in docWithoutTransaction)
                {
                    doc.State = StateNames.Processing;
                    doc.DateStart = DateTime.Now;
                }

                foreach (IDocumentTransaction trans in transactionList)
                {
                    trans.state = StateExchangeNames.send;
                    trans.createDate = DateTime.Now;
                }

                // Applies to every document, including those just started, and indexes the last
                // transaction directly, so each document needs a non-empty transaction list. A
                // newly started document whose last transaction is already not waiting ends in
                // this same run.
                foreach (IDocumentExchange doc in _docList)
                {
                    if (doc.DocumentTransactions[doc.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                        doc.State = StateNames.End;
                }

                // The closing messages appear only when at least one document or transaction was
                // handled.
                if (docWithoutTransaction.Count + transactionList.Count != 0)
                {
                    _processActivity.Add("Отправка сообщений...");
                    _processActivity.Add("Отправка сообщений завершена.");
                }
            }
        }
        #endregion

        #region Implementation of Activity

        /// <summary>
        /// список событий
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> processing
        {
            // Null until Run has executed with a non-null document list.
            get { return _processActivity; }
        }

        #endregion
    }
}
