using System.Net.Mail;
using System.Windows.Forms;

using DEMO.Services;
using DEMO.Utility.Services;
using DEMO.Utility;
using DEMO.EDO.Common;
using DEMO.Utility.Forms;


namespace DEMO.EDO.View
{
    public class ImportFakeViewPresenter
    {
        IImportFakeView _view;
        IServiceLocator _serLoc;
        IItemLocator _itemLoc;
        IShowService _showSer;
        IDocumentExchange _doc;

        public ImportFakeViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }        

        /// <summary>
        /// Adds one row and puts the offered type in cell [0, 0], the first column of the first
        /// row. The text box gets the same value, so it matches before any click.
        /// </summary>
        public void SetView(IImportFakeView view)
        {
            _view = view;
            // The dialog holds the document while it is open and OK gives it back under
            // "edo:Document", so Отмена or its × imports nothing.
            _doc = _itemLoc.GetItem<IDocumentExchange>("edo:Document");
            _itemLoc.Remove("edo:Document");

            _view.grid.Rows.Add();
            _view.grid[0, 0].Value = "Счет-фактура";
            _view.txt.Text = "Счет-фактура";
        }

        public void CloseView()
        {
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

        public void SetDocument()
        {
            _itemLoc.Add(_doc, "edo:Document");
            CloseView();
        }

        /// <summary>
        /// The text of a clicked cell that holds a value becomes the chosen type; a click on the
        /// header or on an empty cell changes nothing.
        /// </summary>
        public void GetDocType(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && _view.grid[e.ColumnIndex, e.RowIndex].Value != null)
                _view.txt.Text = _view.grid[e.ColumnIndex, e.RowIndex].Value.ToString();
        }       
    }
}
