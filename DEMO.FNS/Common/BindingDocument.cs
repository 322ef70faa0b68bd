/*
 * Builds new documents of one type from an IDocumentInfo. The constructor stores the info and
 * name, resolves the history manager and fills a list of exchange transactions from rules keyed by
 * DocType. CreateDocument and ImportDocument then wrap that list in a new Document in state
 * "Черновик" and log Create or Import. Both methods pass the same list object, so every document
 * made by one instance shares its transactions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DEMO.Utility.Services;
using DEMO.FNS.Services;

namespace DEMO.FNS.Common
{
    public class BindingDocument
    {
        IDocumentInfo _docInfo;
        string _docName;
        IServiceLocator _serLoc;
        IHistoryManager _hisSer;
        /// <summary>
        /// Reassigned at each template added, so it ends up holding the last transaction created.
        /// </summary>
        IDocumentTransaction _docExch;
        List<IDocumentTransaction> _listDocExch; // список для итоговых электронных документов обмена, устанавливавющий шаблоны отправок и получений
        string _name;

        public BindingDocument(IDocumentInfo docInfo, string docName, IServiceLocator serLoc)
        {
            _docInfo = docInfo;
            _docName = docName;
            _serLoc = serLoc;
            // The info's name becomes the Document's Name, which is its document type.
            _name = docInfo.name;

            _listDocExch = new List<IDocumentTransaction>();

            _hisSer = _serLoc.GetService<IHistoryManager>();
            // This must run before CreateDocument or ImportDocument, because the documents receive
            // this list as it stands.
            DocumentExchangeCreate();
        }

        public IDocument CreateDocument()
        {
            // The arguments are: header from docName, creation time now, empty status, state
            // "Черновик", and the type name. DateStart stays null until SendActivity moves the
            // document to "Принят".
            IDocument result = new Document(_docName, DateTime.Now, String.Empty, "Черновик", _name, _listDocExch);
            _hisSer.AddRecord(result, HistoryType.Create);
            return result;
        }

        public IDocument ImportDocument()
        {
            IDocument result = new Document(_docName, DateTime.Now, String.Empty, "Черновик", _name, _listDocExch);
            _hisSer.AddRecord(result, HistoryType.Import);
            return result;
        }

        private void DocumentExchangeCreate() // метод устанавливает наполнение списка транзакций на основе правил для транзакций
        {
            // Four bitmaps are loaded from resources on every construction, each made transparent
            // before it serves as a transaction icon.
            Bitmap recMesRestImage = new Bitmap(Resources.Properties.Resource.GniLogRest);
            recMesRestImage.MakeTransparent();
            Bitmap recMesConfirmImage = new Bitmap(Resources.Properties.Resource.GniConfirm);
            recMesConfirmImage.MakeTransparent();
            // Loaded from the same resource as recMesRestImage, but as a separate Bitmap instance.
            Bitmap recMesPutImage = new Bitmap(Resources.Properties.Resource.GniLogRest);
            recMesPutImage.MakeTransparent();
            Bitmap rawMessageIzvImage = new Bitmap(Resources.Properties.Resource.RawMessageIzv);
            rawMessageIzvImage.MakeTransparent();
            // Every template starts as "Ожидание", with received entries listed before sent ones.
            // GetTransactionForReceive walks the list in order and stops at the first waiting
            // entry that is not "Получено". The activities mark a document "Завершен" only once
            // the last entry has left "Ожидание". For the first case the receive pass takes two
            // entries and stops at the third.
            switch (_docInfo.DocType)
            {
                case "Обращение налогоплательщика":
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesRestImage, null, "Подтверждение о дате получения", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesConfirmImage, null, "Извещение о получении", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Подтверждение о дате получения)", "Ожидание", "Отправлено"));
                    break;
                // Three received entries followed by three sent notices.
                case "Запрос налогоплательщика":
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesRestImage, null, "Подтверждение о дате получения", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesConfirmImage, null, "Квитанция о приеме", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesConfirmImage, null, "Ответ налогового органа", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Подтверждение о дате получения)", "Ожидание", "Отправлено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Ответ налогового органа)", "Ожидание", "Отправлено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Квитанция о приеме)", "Ожидание", "Отправлено"));
                    break;
                default: //"Сообщение в налоговый орган", т.е. все остальные для сообщений
                    // Four received entries followed by three sent notices, seven in all.
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesRestImage, null, "Подтверждение о дате получения", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesConfirmImage, null, "Извещение о получении", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesConfirmImage, null, "Квитанция о приеме", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(recMesPutImage, null, "Извещение о вводе", "Ожидание", "Получено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Извещение о получении)", "Ожидание", "Отправлено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Квитанция о приеме)", "Ожидание", "Отправлено"));
                    _listDocExch.Add(_docExch = new DocumentTransaction(rawMessageIzvImage, null, "Извещение о получении (Извещение о вводе)", "Ожидание", "Отправлено"));
                    break;
            }
        }
    }
}
