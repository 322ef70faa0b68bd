/*
 * Receives incoming messages for document exchanges that are already in the Processing state. The
 * constructor keeps the caller's exchange list. Run asks GetTransactionForReceive for each such
 * exchange's leading waiting "Получено" transactions and stamps them received with the current
 * time. It then moves any listed exchange whose last transaction is no longer waiting to Send. Run
 * rebuilds the progress text that processing exposes, so callers read processing after Run.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.FSS.Common;
using DEMO.FSS.Constans;

namespace DEMO.FSS.Activity
{
    /// <summary>
    /// Класс для приема файлов
    /// </summary>
    public class ReceiveActivity : IActivity
    {
        /// <summary>
        /// Exchanges handed in by the caller; Run changes their transactions and State in place.
        /// </summary>
        IEnumerable<IDocumentExchange> _docList;
        /// <summary>
        /// Progress lines, rebuilt on each Run; null until Run has run with a non-null list.
        /// </summary>
        List<String> _processActivity;
        GetTransactionForReceive _receiveTransaction;

        public ReceiveActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            _docList = docList;

            _receiveTransaction = new GetTransactionForReceive();
        }

        #region IActivity Members

        /// <summary>
        /// Прием пакетов
        /// </summary>
        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactList = new List<IDocumentTransaction>();
                List<IDocumentExchange> ignoreTransactionDocExchange = new List<IDocumentExchange>();
                foreach (var exchange in _docList)
                    if (exchange.State != StateNames.Processing)
                        ignoreTransactionDocExchange.Add(exchange);

                // Only exchanges in Processing reach the helper, so exchanges in any other state
                // are never received.
                foreach (var exchange in _docList)
                    if (!ignoreTransactionDocExchange.Contains(exchange))
                    {
                        List<IDocumentTransaction> transactions = _receiveTransaction.GetTransaction(exchange);
                        if (transactions != null)
                            foreach (var transaction in transactions)
                                transactList.Add(transaction);
                    }

                _processActivity = new List<string>()
                {
                    "Подключение к gateway.example...",
                    "Начат прием почты..."
                };
                _processActivity.Add(String.Format("Сообщений для приема: {0}", transactList.Count));

                foreach (var transaction in transactList)
                {
                    transaction.state = StateExchangeNames.receive;
                    transaction.createDate = DateTime.Now;
                }

                // Runs over every exchange, not only the ones received here, so each needs at
                // least one transaction or the index throws. Example: [send, waiting Получено]
                // becomes [send, receive] above; the last is no longer waiting, so the exchange
                // moves to Send.
                foreach (var exchange in _docList)
                    if (exchange.DocumentTransactions[exchange.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                        exchange.State = StateNames.Send;

                // With nothing received, only the three opening lines are reported.
                if (transactList.Count != 0)
                {
                    _processActivity.Add("Прием сообщений...");
                    _processActivity.Add("Прием сообщений завершен.");
                }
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
