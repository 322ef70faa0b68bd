using System;
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility.Services;
using DEMO.RosStat.Repository;
using DEMO.Utility;

namespace DEMO.RosStat.Activity
{
    /// <summary>
    /// Sends the waiting outgoing transactions of documents in "Отправлен/Принят". Every other
    /// document in the list is promoted to that state.
    /// </summary>
    public class SendActivity : IActivity
    {
        #region Constructor

        public SendActivity(IEnumerable<IDocumentExchange> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocumentExchange>();
            _docList = docList;
            _sendTransaction = new GetTransactionForSend();
        }

        #endregion

        #region Variables

        private IEnumerable<IDocumentExchange> _docList;
        private List<string> _processActivity;
        GetTransactionForSend _sendTransaction;
        #endregion

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> transactions = new List<IDocumentTransaction>();
                List<IDocumentExchange> removeIDocExchange = new List<IDocumentExchange>();
                foreach (IDocumentExchange DocExch in _docList)
                {//проверяем атомарность операции
                    if (DocExch.State != StateNames.Processing)
                    {//если не отправлен/принят, то удаляем треганзакцию из списка отправляемых
                        removeIDocExchange.Add(DocExch);
                    }
                }
                // Collection runs before promotion, so a document promoted in this run adds no
                // transactions until the next run.
                foreach (IDocumentExchange DocExch in _docList)
                {
                    if (!removeIDocExchange.Contains(DocExch))
                    {//если не запрещено, получаем новую треганзакцию
                        List<IDocumentTransaction> list = _sendTransaction.GetTransaction(DocExch);
                        if (list != null)
                        {
                            foreach (IDocumentTransaction transact in list)
                            {//включаем в список активного набора готовых к отправке транзакции
                                transactions.Add(transact);
                            }
                        }
                    }
                }
                // The logged count adds promoted documents to sent transactions. For example, 2
                // promoted plus 3 transactions gives "Сообщений для отправки: 5".
                _processActivity = new List<string>()
                { 
                    "Подключение к report-gateway.example...", "Начата отправка почты...", 
                    string.Format("Сообщений для отправки: {0}", removeIDocExchange.Count + transactions.Count)
                };
                // recieveDate is first set here, at promotion.
                foreach (IDocumentExchange DocExch in removeIDocExchange)
                {//состяние транзакций изменям на "Отправлено/Получено" и время ее создания
                    DocExch.State = StateNames.Processing;
                    DocExch.recieveDate = DateTime.Now;
                }
                foreach (IDocumentTransaction transact in transactions)
                {//состяние транзакций изменям на "Отправлено" и время ее создания
                    transact.state = TransactionTypeNames.Send;
                    transact.createDate = DateTime.Now;
                }
                // This loop covers all documents, including ones just promoted. A promoted
                // document whose last transaction is not waiting goes straight to "Завершен"; one
                // with no transactions yet stays as it is.
                foreach (IDocumentExchange DocExch in _docList)
                {//проверяем дальнейшии транзакции в набор
                    if (DocExch.DocumentTransactions.Count > 0
                        && DocExch.DocumentTransactions[DocExch.DocumentTransactions.Count - 1].state != StateExchangeNames.waiting)
                    {//если последья транзакция значин сообщение об отправке/получение, то закрываем док-т
                        DocExch.State = StateNames.Send;
                    }
                }
                // Uses the same sum as the logged count.
                if (removeIDocExchange.Count + transactions.Count != 0)
                {
                    _processActivity.Add("Отправка сообщений...");
                    _processActivity.Add("Отправка сообщений завершена.");
                }
            }
        }

        public IEnumerable<string> processing
        {
            get { return _processActivity; }
        }
    }
}
