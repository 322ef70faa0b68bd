/*
 * Sends outgoing messages for a batch of document exchanges in two ways at once. Exchanges not yet
 * in Processing are moved into Processing and stamped with DateStart. Exchanges already in
 * Processing have their leading waiting "Отправлено" transactions, found by GetTransactionForSend,
 * marked send with the current time. Afterwards any exchange whose last transaction is not waiting
 * is moved to Send. Progress text is rebuilt on every Run and read through processing.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.FSS.Common;
using DEMO.FSS.Constans;

namespace DEMO.FSS.Activity
{
    /// <summary>
    /// Класс для отправки файлов
    /// </summary>
    public class SendActivity : IActivity
    {
        IEnumerable<IDocumentExchange> _docList;
        List<String> _processActivity;
        GetTransactionForSend _sendTransaction;

        public SendActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            _docList = docList;

            _sendTransaction = new GetTransactionForSend();
        }

        #region IActivity Members

        /// <summary>
        /// Отправка пакетов
        /// </summary>
        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactList = new List<IDocumentTransaction>();
                // Collects every exchange outside Processing, whatever its state; these are
                // counted as sent and moved into Processing below.
                List<IDocumentExchange> ignoreTransactionDocExchange = new List<IDocumentExchange>();
                foreach (var exchange in _docList)
                    if (exchange.State != StateNames.Processing)
                        ignoreTransactionDocExchange.Add(exchange);

                // Reads the states before the loop at 144 changes them, so an exchange moved into
                // Processing in this Run gets no transactions sent until the next Run.
                foreach (var exchange in _docList)
                    if (!ignoreTransactionDocExchange.Contains(exchange))
                    {
                        List<IDocumentTransaction> transactions = _sendTransaction.GetTransaction(exchange);
                        if (transactions != null)
                            foreach (var transaction in transactions)
                                transactList.Add(transaction);
                    }

                _processActivity = new List<string>()
                {
                    "Подключение к gateway.example...",
                    "Начата отправка почты..."
                };
                // The count mixes exchanges and transactions: two exchanges moved into Processing
                // plus three waiting transactions report 5.
                _processActivity.Add(String.Format("Сообщений для отправки: {0}", ignoreTransactionDocExchange.Count + transactList.Count));

                // Runs before the final check, so an exchange moved into Processing here can still
                // move to Send below if its last transaction is not waiting.
                foreach (var exchange in ignoreTransactionDocExchange)
                {
                    exchange.State = StateNames.Processing;
                    exchange.DateStart = DateTime.Now;
                }

                foreach (var transaction in transactList)
                {
                    transaction.state = StateExchangeNames.send;
                    transaction.createDate = DateTime.Now;
                }
            
                // Same rule as in ReceiveActivity: every exchange needs at least one transaction.
                // Example: [waiting Отправлено, waiting Получено] becomes [send, waiting
                // Получено]; the last still waits, so the exchange stays in Processing for
                // ReceiveActivity.
                foreach (var exchange in _docList)
                    if (exchange.DocumentTransactions[exchange.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                        exchange.State = StateNames.Send;

                if ((ignoreTransactionDocExchange.Count + transactList.Count) != 0)
                {
                    _processActivity.Add("Отправка сообщений...");
                    _processActivity.Add("Отправка сообщений завершена.");
                }
            }
        }

        /// <summary>
        /// Вернуть сообщения процесса
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity;  }
        }

        #endregion
    }
}
