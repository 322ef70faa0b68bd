using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using DEMO.FNS.Common;
using DEMO.FNS.Services;
using DEMO.Utility.Services;

namespace DEMO.FNS.Activity
{
    /// <summary>
    /// Marks the waiting incoming transactions of already accepted documents as received, then
    /// updates document states. It never moves a document into 'Принят'.
    /// </summary>
    public class ReceiveActivity : IActivity
    {
        IEnumerable<IDocument> _docList; // список выбранных документов
        IHistoryManager _hisSer;
        List<string> _processActivity;
        GetTransactionForReceive _receiveTransaction; // фабрика для получения транзакций (документов обмена) для приема

        public ReceiveActivity(IEnumerable<IDocument> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocument>();
            _docList = docList;
            _hisSer = serLoc.GetService<IHistoryManager>();
            _receiveTransaction = new GetTransactionForReceive();
        }

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> receiveDocExchList = new List<IDocumentTransaction>(); // список транзаций (документов обмена) для приема
                List<IDocument> notAcceptedDocList = new List<IDocument>(); // список документов, ещё не находящихся в состоянии 'Принят'
                foreach (IDocument docF in _docList) // цикл для сбора документов, ещё не находящихся в состоянии 'Принят'
                {
                    if (docF.State != "Принят")
                        notAcceptedDocList.Add(docF);
                }
                foreach (IDocument doc in _docList) // цикл для сбора транзакций (документов обмена) в состоянии Ожидание и типом передачи 'Получено'
                {
                    if (!notAcceptedDocList.Contains(doc)) // транзакции берутся только из уже принятых документов
                    {
                        // Only the leading waiting 'Получено' entries come back. The scan stops at
                        // the first waiting 'Отправлено' entry, so a document's incoming notices
                        // are received only up to its next pending outgoing notice.
                        List<IDocumentTransaction> docRecList = _receiveTransaction.GetTransaction(doc);
                        if (docRecList != null)
                        {
                            foreach (IDocumentTransaction dR in docRecList)
                                receiveDocExchList.Add(dR);
                        }
                    }
                }

                // The log is rebuilt on every Run. Before the first Run, or when the list is null,
                // processing returns null.
                _processActivity = new List<string>() { "Подключение к mail.gateway.example...", "Начат прием почты..." };
                _processActivity.Add(String.Format("Сообщений для приема: {0}", receiveDocExchList.Count));

                foreach (IDocumentTransaction docEx in receiveDocExchList) // цикл по транзакциям (документам обмена) для приема устанавливает время получения и состояние 'Получено'
                {
                    docEx.state = "Получено";
                    docEx.createDate = DateTime.Now;
                }
                foreach (IDocument doc in _docList) // включает актуализацию состояния для всех документов, даже для которых не было транзакций
                {
                    // Throws if a document has an empty DocumentExchange. In the BindingDocument
                    // templates the last entry is always of type 'Отправлено', so receiving alone
                    // does not complete such documents.
                    if (doc.DocumentExchange[doc.DocumentExchange.Count - 1].state != "Ожидание") // если последняя транзакция не в состоянии Ожидание, то изменить состояние на 'Завершен'
                        doc.State = "Завершен";
                }
                // The closing lines are logged only when something was received.
                if (receiveDocExchList.Count != 0) // для демонстрации подготовки в сообщение
                {
                    _processActivity.Add("Прием сообщений...");
                    _processActivity.Add("Прием сообщений завершен.");
                }
            }
        }

        public IEnumerable<string> processing // реализует свойство интерфейса IActivity
        {
            get
            {
                return _processActivity;
            }
        }
    }
}
