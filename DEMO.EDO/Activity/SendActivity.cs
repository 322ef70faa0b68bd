/*
 * Simulates sending mail for a set of document exchanges. Exchanges in any state other than
 * processing are switched into processing and given a start time. Exchanges already in processing
 * have their waiting send-type transactions, picked by GetTransactionForSend, stamped as sent with
 * the current time. Any exchange whose latest transaction is no longer waiting is marked finished.
 * Run builds the progress lines that processing returns, so it has to be called first.
 */
using System;
using System.Collections.Generic;

using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.Utility.Services;

namespace DEMO.EDO.Activity
{
    public class SendActivity : IActivity
    {
        IEnumerable<IDocumentExchange> _docList;
        List<string> _processActivity;
        GetTransactionForSend _sendTransaction;

        public SendActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            _docList = docList;
            _sendTransaction = new GetTransactionForSend(); 
        }

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> _sendDocList = new List<IDocumentTransaction>();
                List<IDocumentExchange> _noSendDocList = new List<IDocumentExchange>();
                // This split decides two things: the collected exchanges are moved into processing
                // below, and only the rest, already in processing, have transactions sent in this
                // run.
                foreach (IDocumentExchange doc in _docList)
                    if (doc.State != StateNames.InProcess)
                        _noSendDocList.Add(doc);

                foreach (IDocumentExchange doc in _docList)
                    if (!_noSendDocList.Contains(doc))
                    {
                        List<IDocumentTransaction> _docTransList = _sendTransaction.GetTransaction(doc);
                        if (_docTransList != null)
                            foreach (IDocumentTransaction trans in _docTransList)
                                _sendDocList.Add(trans);
                    }

                _processActivity = new List<string>
                                       {
                                           "Подключение к edo.exchange.example...",
                                           "Начата отправка почты...",
                                       };
                // The count adds both groups; for example, two exchanges not yet in processing
                // plus three waiting send transactions report 5.
                _processActivity.Add(
                    string.Format("Сообщений для отправки: {0}", _noSendDocList.Count + _sendDocList.Count));

                //установка статуса "В обработке" для документов/писем, ещё не находящихся в обработке
                foreach (IDocumentExchange doc in _noSendDocList)
                {
                    // Transactions were gathered before this switch, so an exchange moved into
                    // processing here has its transactions sent on a later Run.
                    doc.State = StateNames.InProcess;
                    doc.DateStart = DateTime.Now;
                }

                //эмуляция отправки документов
                foreach(IDocumentTransaction trans in _sendDocList)
                {
                    trans.state = StateTransactionNames.send;
                    trans.createDate = DateTime.Now;
                }

                // The last transaction of each exchange decides. Every DocumentTransactions list
                // must be non-empty here, otherwise the -1 index throws
                // ArgumentOutOfRangeException.
                foreach (IDocumentExchange doc in _docList)
                    if (doc.DocumentTransactions[doc.DocumentTransactions.Count - 1].state != StateTransactionNames.waiting)
                        doc.State = StateNames.Send;

                // The sending lines are added only when at least one exchange or transaction was
                // counted.
                if (_noSendDocList.Count + _sendDocList.Count > 0)
                {
                    _processActivity.Add("Отправка сообщений...");

                    _processActivity.Add("Отправка сообщений завершена.");
                }
            }
        }

        /// <summary>
        /// Null until Run has built the list.
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }
    }
}
