using System;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.FNS.Repository;
using DEMO.FNS.Common;
using DEMO.FNS.Events;
using DEMO.Utility;
using DEMO.FNS.Services;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Представления формы отображения истории документооборота
    /// </summary>
    public class DocumentExchangeViewPresenter : IDocumentExchangeViewPresenter<IDocumentExchangeView>
    {
        #region Приватные поля

        /// <summary>
        /// Ссылка на Сервис поставщик
        /// </summary>
        private IServiceLocator _serLoc;
        
        /// <summary>
        /// Ссылка на представление формы истории документооборота
        /// </summary>
        private IDocumentExchangeView _view;

        /// <summary>
        /// Ссылка на репозиторий документов ФНС
        /// </summary>
        private IFNSDocumentRepository _repository;

        /// <summary>
        /// Список транзакций документа
        /// </summary>
        private List<IDocumentTransaction> _transactionList;

        /// <summary>
        /// Ссылка на хранилище объектов
        /// </summary>
        private IItemLocator _itemLoc;

        /// <summary>
        /// Ссылка на Сервис работы с Отчетами о получении
        /// </summary>
        private ReceiptReportService _receiptServ;

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор 
        /// </summary>
        public DocumentExchangeViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
             _repository = _serLoc.GetService<IFNSDocumentRepository>();
             _itemLoc = itemLoc;
             _receiptServ = _serLoc.GetService<ReceiptReportService>();
             _transactionList = new List<IDocumentTransaction>();
            // The handler writes to _view, which only SetView sets. SetView must run before the
            // first SelectedChangedDocEventArgs is published, or the handler throws
            // NullReferenceException.
            _serLoc.GetService<DEMO.Services.IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }
        #endregion

        #region Реализация интерфейса IDocumentExchangeViewPresenter

        /// <summary>
        /// Установить представление формы
        /// </summary>
        public void SetView(IDocumentExchangeView view)
        {
            _view = view;
            _view.grid.DataSource = _repository.GetProcessingDocument();
           

        }

        /// <summary>
        /// Получить отчет
        /// </summary>
        public void GetReport(IDocumentTransaction trasanction)
        {
            // The report uses the document stored under fns:SelectedDocument at call time, which
            // is a different key from fns:SelectedDocumentInfo.
           _receiptServ.GetReport(trasanction, _itemLoc.GetItem<IDocument>("fns:SelectedDocument"));
        }

        #endregion

        /// <summary>
        /// Обновить список документов
        /// </summary>
        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // No selected document clears the grid, and _transactionList keeps its previous
            // contents.
            if (e.Data == null)
                _view.grid.DataSource = null;
            else
            {
                List<IDocumentTransaction> transactions = e.Data.DocumentExchange;
                // A fresh list each time, so the list bound earlier is never changed under the
                // grid.
                _transactionList = new List<IDocumentTransaction>();
                foreach (var item in transactions)
                {
                    // Keep every received transaction, but keep sent ones only when their state is
                    // also Отправлено. A sent transaction in any other state is hidden.
                    if (item.type == "Получено" ||
                        (item.type == "Отправлено" && item.state == "Отправлено"))
                        _transactionList.Add(item);
                }
                _view.grid.DataSource = _transactionList;
                // Rows exist only after the data source is bound, so recolouring must follow the
                // assignment.
                ReDrawRows();
                _view.grid.Refresh();
            }

        }


        /// <summary>
        /// Сделать строки доступными или недоступными для кликов, в зависимости от типа документа
        /// </summary>
        private void ReDrawRows()
        {
            foreach (System.Windows.Forms.DataGridViewRow row in _view.grid.Rows)
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null)
                    if (cell.Value.ToString() == "Отправлено" ||
                        cell.Value.ToString() == "Получено")
                    {
                       // A row with any cell equal to Отправлено or Получено gets black text, also
                       // when selected. Other rows keep their existing style.
                       row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                       row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                    }

                }
            }
            
        }
    }
}
