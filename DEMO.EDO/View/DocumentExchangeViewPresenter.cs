/*
 * Shows a document's exchange history in a grid. The constructor takes the repository and the
 * receipt service from the service locator and subscribes to the selected-document event. SetView
 * first binds the grid to the repository's done documents. Each later event rebinds the grid to a
 * copy of the chosen document's transactions, or clears the grid when the event carries no
 * document. GetReport hands a transaction and the selected document to the receipt service.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.Utility;
using DEMO.EDO.Common;
using DEMO.EDO.DataCreator;
using DEMO.Utility.PAO;
using DEMO.Utility.PAO.DataAccessLayer.DataCreators;
using DEMO.Services;
using DEMO.EDO.Events;
using DEMO.EDO.Repository;
using DEMO.EDO.Services;
using System.Windows.Forms;
using System.Drawing;


namespace DEMO.EDO.View
{
    public class DocumentExchangeViewPresenter : IDocumentExchangeViewPresenter<IDocumentExchangeView>
    {
        IServiceLocator _serLoc;
        IDocumentExchangeView _view;
        IEDODocumentRepository _repository;
        List<IDocumentTransaction> _transactionList;
        IItemLocator _itemLoc;
        ReceiptReportService _receiptServ;


        public DocumentExchangeViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
           
            _repository = _serLoc.GetService<IEDODocumentRepository>();
            _transactionList = new List<IDocumentTransaction>();
            _receiptServ = _serLoc.GetService<ReceiptReportService>();

            _serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }
        #region IDocumentExchangeViewPresenter Members

        public void SetView(IDocumentExchangeView view)
        {

            _view = view;
            _view.grid.DataSource = _repository.GetDoneDocument();
            
        }
        #endregion
        public void GetReport(IDocumentTransaction trasanction)
        {            
            // DeclarationViewPresenter.SetDocument puts the document under this key on save, and
            // the editor removes it when it opens or closes without saving.
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
            _receiptServ.GetReport(trasanction,doc);
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            if (e.Data!=null)
            {
                List<IDocumentTransaction> coll = e.Data.DocumentTransactions;
                // A new list is made on each event, so the list bound earlier is never changed
                // while the grid still shows it.
                _transactionList = new List<IDocumentTransaction>();

                foreach (IDocumentTransaction transaction in coll)
                    _transactionList.Add(transaction);                

                _view.grid.DataSource = _transactionList;
                // Runs after the DataSource is assigned, because the rows are built from the bound
                // list.
                ReDrawRows();
                _view.grid.Refresh();
            }
            else
                _view.grid.DataSource = null;
        }
        void ReDrawRows()
        {
            // Scans every cell, so a row is styled if any of its cells reads either status.
            foreach (DataGridViewRow row in _view.grid.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null)
                        if (cell.Value.ToString() == "Отправлено" || cell.Value.ToString() == "Получено")
                            Drawing(row);

                }
        }
        void Drawing(DataGridViewRow row)
        {
            // Sets both colours so the text stays black even when the row is selected.
            row.DefaultCellStyle.ForeColor = Color.Black;           
            row.DefaultCellStyle.SelectionForeColor = Color.Black;
        }
    }
}
