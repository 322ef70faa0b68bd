#region namespaces
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DEMO.RosStat.Common;
using DEMO.RosStat.Events;
using DEMO.RosStat.Repository;
using DEMO.RosStat.Services;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
#endregion

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Представление истории документов
    /// </summary>
    public class DocumentExchangeViewPresenter : IDocumentExchangeViewPresenter<IDocumentExchangeView>
    {
        #region private members

        /// <summary>
        ///  Локатор сервисов
        /// </summary>
        private IServiceLocator                     _serLoc;

        /// <summary>
        /// Представление
        /// </summary>
        private IDocumentExchangeView               _view;

        /// <summary>
        /// Репозиторий
        /// </summary>
        private IRosStatDocumentRepository          _repository;

        /// <summary>
        /// Список транзакций
        /// </summary>
        private List<IDocumentTransaction>          _transactionList;

        /// <summary>
        /// Локатор объектов
        /// </summary>
        private IItemLocator                        _itemLoc;

        /// <summary>
        /// Сервис работы с квитанцией
        /// </summary>
        private ReceiptReportService                _receiptServ;
        
        #endregion

        #region ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="serLoc">Локатор сервисов</param>
        /// <param name="itemLoc">Локатор объектов</param>
        public DocumentExchangeViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc         = serLoc;
            _itemLoc        = itemLoc;
            _repository     = _serLoc.GetService<IRosStatDocumentRepository>();
            _transactionList = new List<IDocumentTransaction>();
            _receiptServ    = _serLoc.GetService<ReceiptReportService>();

            IEventAggregator eventAggregator = _serLoc.GetService<IEventAggregator>();
            // Every selection change redraws this grid, so SetView must be called before the first
            // event is published, because the handler uses _view.
            eventAggregator.GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Указывает Presenter'у представление. 
        /// Методом вызывается собственно представлением, предоставляющим ссылку на себя
        /// </summary>
        /// <param name="view">Представление</param>
        public void SetView(IDocumentExchangeView view)
        {
            _view = view;
        }

        /// <summary>
        /// Сформировать и сохранить документ
        /// </summary>
        /// <param name="trasanction">Данные о транзакции</param>
        public void GetReport(IDocumentTransaction trasanction)
        {
            // The report is always built for the document currently stored under this key, not for
            // one passed in by the caller.
            _receiptServ.GetReport(trasanction, _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"));
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Обрабатывет событие выбора описателя документа
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">данные события</param>
        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {            
            //если данные определены  
            if (e.Data != null)
            {
                //установка представления
                List<IDocumentTransaction> rawList = e.Data.DocumentTransactions;
                // A new list is built on every selection so transactions from the previously
                // selected document never carry over.
                _transactionList = new List<IDocumentTransaction>();
                // && binds tighter than ||, so a row is kept if it was received, or if it was sent
                // and its state is also sent.
                foreach (var item in rawList)
                    if (item.type == "Получено" || item.type == "Отправлено" && item.state == "Отправлено")
                        _transactionList.Add(item);

                _view.grid.DataSource = _transactionList;                
                // This has to run after the DataSource is set, because it reads the cell values of
                // the rows the binding has just created.
                ReDrawRows();
                _view.grid.Refresh();
            }
            //данные не определены
            else _view.grid.DataSource = null;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Перерисовать строки с квитанциями
        /// </summary>
        private void ReDrawRows()
        {            
            // A row turns black if any one of its cells shows either status text. The match is
            // exact and case-sensitive.
            foreach(DataGridViewRow row in _view.grid.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    if (cell.Value != null)
                        if (cell.Value.ToString() == "Отправлено" || cell.Value.ToString() == "Получено")
                            {
                                    row.DefaultCellStyle.ForeColor = Color.Black;
                                    // The selection color is set too, so the text stays black
                                    // while the row is highlighted.
                                    row.DefaultCellStyle.SelectionForeColor = Color.Black;
                            } 
        }        
        #endregion
    }
}
