/*
 * Simulates receiving mail for a set of document exchanges. Transactions that are waiting and
 * typed as received are collected from exchanges already in processing, then stamped as received
 * with the current time. Afterwards, each exchange whose latest transaction is no longer waiting
 * is marked finished. GetTransactionForReceive picks the transactions, and Run writes progress
 * lines that the processing property exposes afterwards, so Run has to be called before processing
 * is read.
 */
using System;
using System.Collections.Generic;

using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.Utility.Services;

namespace DEMO.EDO.Activity
{
    public class ReceiveActivity : IActivity
    {
        IEnumerable<IDocumentExchange> _docList;
        /// <summary>
        /// Progress lines for display; stays null until Run executes with a non-null document list.
        /// </summary>
        List<string> _processActivity;
        GetTransactionForReceive _receiveTransaction; 

        public ReceiveActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            _docList = docList;
            _receiveTransaction = new GetTransactionForReceive();
        }

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> _receiveDocList = new List<IDocumentTransaction>();
                List<IDocumentExchange> _noReceiveDocList = new List<IDocumentExchange>();
                // Exchanges not in processing are set aside first, so the next loop asks for
                // transactions only from exchanges already in processing.
                foreach (IDocumentExchange doc in _docList)
                    if (doc.State != StateNames.InProcess)
                        _noReceiveDocList.Add(doc);
                
                foreach (IDocumentExchange doc in _docList)
                    if (!_noReceiveDocList.Contains(doc))
                    {
                        // Yields the leading run of waiting receive-type transactions in list
                        // order; an exchange with none contributes nothing.
                        List<IDocumentTransaction> _docTransList = _receiveTransaction.GetTransaction(doc);
                        if (_docTransList != null)
                            foreach (IDocumentTransaction trans in _docTransList)
                                _receiveDocList.Add(trans);
                    }

                //отображение

                _processActivity = new List<string>
                                       {
                                           "Подключение к edo.exchange.example...",
                                           "Начат прием почты...",
                                       };

                _processActivity.Add(
                    string.Format("Сообщений для приема: {0}", _receiveDocList.Count) );

                //эмуляция загрузки документов

                foreach(IDocumentTransaction trans in _receiveDocList)
                {
                    trans.state = StateTransactionNames.receive;
                    trans.createDate = DateTime.Now;
                }

                // Covers every exchange in the list, not only those scanned, and the last
                // transaction decides. Each DocumentTransactions list must be non-empty here, or
                // the index becomes -1 and List throws ArgumentOutOfRangeException.
                foreach (IDocumentExchange doc in _docList)
                    if (doc.DocumentTransactions[doc.DocumentTransactions.Count - 1].state != StateTransactionNames.waiting)
                        doc.State = StateNames.Send;
                
                // The receiving lines are added only when something was found; with nothing found,
                // the output ends at the count line showing 0.
                if (_receiveDocList.Count != 0)
                {
                    _processActivity.Add("Прием сообщений...");

                    _processActivity.Add("Прием сообщений завершен.");
                }
            } //if наличия документов на выбранном узле
        }

        /// <summary>
        /// Returns the list built by the latest Run, or null if Run has not built one yet.
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }
    }
}
