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
    /// Sends documents not yet in 'Принят' by moving them to 'Принят'. For documents already
    /// accepted, it marks their collected outgoing transactions as sent.
    /// </summary>
    public class SendActivity : IActivity
    {
        IEnumerable<IDocument> _docList; // список выбранных документов
        IHistoryManager _hisSer;
        List<string> _processActivity;
        GetTransactionForSend _sendTransaction; // фабрика для получения транзакций (документов обмена) для отправки

        public SendActivity(IEnumerable<IDocument> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocument>();
            _docList = docList;
            _hisSer = serLoc.GetService<IHistoryManager>();
            _sendTransaction = new GetTransactionForSend();
        }

        public void Run()
        {
            if (_docList != null)
            {
                List<IDocumentTransaction> sendDocExchList = new List<IDocumentTransaction>(); // список транзаций (документов обмена) для отправки
                List<IDocument> notAcceptedDocList = new List<IDocument>(); // список документов, ещё не находящихся в состоянии 'Принят'
                foreach (IDocument docF in _docList) // цикл для сбора документов, ещё не находящихся в состоянии 'Принят'
                {
                    if (docF.State != "Принят")
                        notAcceptedDocList.Add(docF);
                }
                // Transactions are collected before documents are moved to 'Принят' below. A
                // document first sent in this run therefore gets no transactions sent until the
                // next Run.
                foreach (IDocument doc in _docList) // цикл для сбора транзакций (документов обмена) в состоянии Ожидание и типом передачи 'Отправлено'
                {
                    if (!notAcceptedDocList.Contains(doc)) // транзакции берутся только из уже принятых документов
                    {
                        List<IDocumentTransaction> docSendList = _sendTransaction.GetTransaction(doc);
                        if (docSendList != null)
                        {
                            foreach (IDocumentTransaction dS in docSendList)
                                sendDocExchList.Add(dS);
                        }
                    }
                }

                _processActivity = new List<string>() { "Подключение к mail.gateway.example...", "Начата отправка почты..." };
                // Counts both documents and transactions: 2 new documents plus 3 outgoing notices
                // gives 5.
                _processActivity.Add(String.Format("Сообщений для отправки: {0}", notAcceptedDocList.Count + sendDocExchList.Count));

                foreach (IDocument docF in notAcceptedDocList) // цикл переводит отправляемые документы в состояние 'Принят'
                {
                    docF.State = "Принят";
                    docF.DateStart = DateTime.Now;

                    // One Send history record for each newly accepted document. Sent transactions
                    // get no history record.
                    _hisSer.AddRecord(docF, HistoryType.Send);
                }
                foreach (IDocumentTransaction docEx in sendDocExchList) // цикл по транзакциям (документам обмена) для отправки устанавливает время отправки и состояние 'Отправлено'
                {
                    docEx.state = "Отправлено";
                    docEx.createDate = DateTime.Now;
                }
                foreach (IDocument doc in _docList) // включает актуализацию состояния для всех документов, даже для которых не было транзакций
                {
                    // Throws if a document has an empty DocumentExchange. A document just accepted
                    // with a fresh template still has its last entry waiting, so it stays in
                    // 'Принят'.
                    if (doc.DocumentExchange[doc.DocumentExchange.Count - 1].state != "Ожидание") // если последняя транзакция не в состоянии Ожидание, то изменить состояние на 'Завершен'
                        doc.State = "Завершен";
                }
                if (notAcceptedDocList.Count + sendDocExchList.Count != 0) // для демонстрации подготовки в сообщение
                {
                    _processActivity.Add("Отправка сообщений...");
                    _processActivity.Add("Отправка сообщений завершена.");
                }
            }
        }

        /// <summary>
        /// Null until Run has been called with a non-null list.
        /// </summary>
        public IEnumerable<string> processing // реализует свойство интерфейса IActivity
        {
            get
            {
                return _processActivity;
            }
        }
    }
}
