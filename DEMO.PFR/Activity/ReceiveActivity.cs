/*
 * Runs the receive step for a batch of exchange documents. Only documents already in
 * StateNames.Processing are asked, through GetTransactionForReceive, for their next run of waiting
 * receive transactions. Those transactions are stamped as received with the current time. Then
 * every document in the batch whose last transaction is no longer waiting is moved to
 * StateNames.End. Progress messages are rebuilt on each Run and read through processing, so Run
 * must be called before reading them.
 */
using System;
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.Utility.Services;

namespace DEMO.PFR.Activity
{
    /// <summary>
    /// Действие прием документа
    /// </summary>
    public class ReceiveActivity : IActivity
    {
        #region Private fields
        /// <summary>
        /// Список документов для приема
        /// </summary>
        IEnumerable<IDocumentExchange> _docList;
        
        /// <summary>
        /// Список событий
        /// </summary>
        List<String> _processActivity;

        /// <summary>
        /// Получение транзакций для приема
        /// </summary>
        GetTransactionForReceive _receiveTransaction;

        #endregion

        /// <summary>
        /// Конструктор класса действие для приема
        /// </summary>
        /// <param name="docList"></param>
        /// <param name="serLoc"></param>
        public ReceiveActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();

            _docList = docList;

            _receiveTransaction = new GetTransactionForReceive();
        }

        #region Implementation of IActivity

        /// <summary>
        /// Запуск приема
        /// </summary>
        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactionList = new List<IDocumentTransaction>();

                List<IDocumentExchange> docWithoutTransaction = new List<IDocumentExchange>();

                // Documents outside Processing are only set aside here; unlike the send step,
                // receiving does not move them into Processing.
                foreach (IDocumentExchange doc in _docList)
                {
                    if (doc.State != StateNames.Processing)
                        docWithoutTransaction.Add(doc);
                }

                foreach (IDocumentExchange doc in _docList)
                {
                    if (!docWithoutTransaction.Contains(doc))
                    {
                        // Each open document contributes the waiting receive transactions that
                        // come before its first waiting transaction of another type.
                        List<IDocumentTransaction> transaction = _receiveTransaction.GetTransaction(doc);

                        if (transaction != null)
                            foreach (IDocumentTransaction trans in transaction)
                                transactionList.Add(trans);

                    }
                }

                _processActivity = new List<String> {"Подключение к mail.exchange.example...",
                    "Начат прием почты..."};

                // Counts transactions, not documents; e.g. two open documents with 1 and 3 pending
                // receipts report 4.
                _processActivity.Add(String.Format("Сообщений для приема: {0}", transactionList.Count));

                foreach (IDocumentTransaction trans in transactionList)
                {
                    trans.state = StateExchangeNames.receive;
                    trans.createDate = DateTime.Now;
                }

                // Checks every document in the list, including those set aside above, and indexes
                // the last transaction directly, so each document needs a non-empty transaction
                // list. Example: [waiting receive] ends once stamped, while [waiting receive,
                // waiting send] stays open because its last entry still waits.
                foreach (IDocumentExchange doc in _docList)
                {
                    if(doc.DocumentTransactions[doc.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                        doc.State = StateNames.End;
                }

                // The two closing messages are added only when something was received.
                if (transactionList.Count != 0)
                {
                    _processActivity.Add("Прием сообщений...");
                    _processActivity.Add("Прием сообщений завершен.");
                }
            }
        }

        #endregion

        #region Implementation of IActivity

        /// <summary>
        /// Получение списка событий
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> processing
        {
            // Null until Run has executed with a non-null document list.
            get { return _processActivity; }
        }

        #endregion
    }
}
