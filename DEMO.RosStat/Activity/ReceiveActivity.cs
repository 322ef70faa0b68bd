/*
 * Moves documents that are in the sent/accepted state through one receive step. For each such
 * document GetTransactionForReceive picks its waiting incoming transactions, Run marks them
 * received with the current time, and a document whose last transaction is then no longer waiting
 * is closed as done. Run also builds the progress lines that processing returns, so processing
 * should be read after Run.
 */
using System;
using DEMO.Utility.Services;
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.RosStat.Repository;
using DEMO.Utility;

namespace DEMO.RosStat.Activity
{
    public class ReceiveActivity : IActivity
    {
        #region Constructor
        public ReceiveActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            // Keeps the caller's sequence itself; Run enumerates it three times, so it must yield
            // the same documents on each pass.
            _docList = docList;
            _receiveTransaction = new GetTransactionForReceive();
        }

        #endregion

        #region Variables
        private IEnumerable<IDocumentExchange> _docList;
        /// <summary>
        /// Stays null if Run is never called or the document list is null.
        /// </summary>
        private List<string> _processActivity;
        GetTransactionForReceive _receiveTransaction;
        #endregion

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactions = new List<IDocumentTransaction>();
                List<IDocumentExchange> removeIDocExchange = new List<IDocumentExchange>();
                // Only documents in StateNames.Processing take part, in receipt and in the closing
                // check below.
                foreach (IDocumentExchange DocExch in _docList)
                {//проверяем атомарность операции
                    if (DocExch.State != StateNames.Processing)
                    {//если не отправлен/принят, то удаляем треганзакцию из списка отправляемых
                        removeIDocExchange.Add(DocExch);
                    }
                }
                foreach (IDocumentExchange DocExch in _docList)
                {
                    if (!removeIDocExchange.Contains(DocExch))
                    {//если не запрещено, получаем новую треганзакцию
                        // Gets the waiting Receive transactions met before the first waiting one
                        // of another type; for example, [Receive waiting, Send waiting, Receive
                        // waiting] gives only the first.
                        List<IDocumentTransaction> list = _receiveTransaction.GetTransaction(DocExch);
                        if (list != null)
                        {
                            foreach (IDocumentTransaction transact in list)
                            {//включаем в список активного набора готовых к отправке транзакции
                                transactions.Add(transact);
                            }
                        }
                    }
                }

                // The count line counts gathered transactions, not documents, and is written even
                // when that count is zero.
                _processActivity = new List<string>() 
                { 
                    "Подключение к report-gateway.example...", "Начат прием почты...", 
                    string.Format("Сообщений для приема: {0}", transactions.Count)
                };
                foreach (IDocumentTransaction transact in transactions)
                {//состяние транзакций изменям на "Получено" и время ее создания
                    // Receive has the same text as StateExchangeNames.receive, so the transaction
                    // stops counting as waiting, which the closing check below relies on.
                    transact.state = TransactionTypeNames.Receive;
                    transact.createDate = DateTime.Now;
                }
                foreach (IDocumentExchange DocExch in _docList)
                {//проверяем дальнейшии транзакции в набор
                    // Example: [Send sent, Receive waiting] has its Receive marked above, so the
                    // last entry is not waiting and the document becomes Send; with [Receive
                    // waiting, Send waiting] the last stays waiting and the document keeps
                    // Processing.
                    if (!removeIDocExchange.Contains(DocExch) && DocExch.DocumentTransactions.Count > 0
                        && DocExch.DocumentTransactions[DocExch.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                    {//если последья транзакция значин сообщение об отправке/получение, то закрываем док-т
                        DocExch.State = StateNames.Send;
                    }
                }

                // The two closing lines are added only when something was received.
                if (transactions.Count != 0)
                {
                    _processActivity.Add("Прием сообщений...");
                    _processActivity.Add("Прием сообщений завершен.");
                }
            }
        }

        /// <summary>
        /// Returns the list built by the last Run itself, not a copy.
        /// </summary>
        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }


    }
}
