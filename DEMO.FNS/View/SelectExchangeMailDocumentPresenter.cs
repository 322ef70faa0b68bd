/*
 * Loads outgoing documents from the repository into the view's grid and keeps a list of the rows
 * the user ticks in the first column. SetView must run before the cell handler, which reads the
 * view. The selection list is returned by reference and emptied only by ClearListToExchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DEMO.Utility.Services;
using DEMO.FNS.Repository;
using DEMO.FNS.Common;

namespace DEMO.FNS.View
{
    public class SelectExchangeMailDocumentPresenter : ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument>
    {
        private IServiceLocator _serLoc;
        private ISelectExchangeMailDocument _view;
        private IFNSDocumentRepository _repository = null;
        private List<IDocument> _docToExchangeList;

        public SelectExchangeMailDocumentPresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            // The repository is resolved once here and reused by SetView.
            _repository = _serLoc.GetService<IFNSDocumentRepository>();
            _docToExchangeList = new List<IDocument>();
        }

        public void SetView(ISelectExchangeMailDocument view)
        {
            _view = view;
            _view.grid.DataSource = _repository.GetOutGoingDocument();
        }

        public void GetListToExchange(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _view.grid.Columns[0].Index)
            {
                // Commits the pending checkbox edit so the cell value read below holds the new
                // tick state.
                _view.grid.EndEdit();
                // A tick adds the row's bound document and an untick removes its first matching
                // entry.
                if ((Boolean)_view.grid.Rows[e.RowIndex].Cells[0].Value)
                    _docToExchangeList.Add(_view.grid.Rows[e.RowIndex].DataBoundItem as IDocument);
                else
                    _docToExchangeList.Remove(_view.grid.Rows[e.RowIndex].DataBoundItem as IDocument);
            }
        }

        public void ClearListToExchange()
        {
            _docToExchangeList.Clear();
        }

        public List<IDocument> GetListToExchange()
        {
            // Callers get the live list, so later ticks and clears show through it.
            return _docToExchangeList;
        }

    }
}
