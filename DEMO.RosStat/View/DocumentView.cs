/*
 * Grid of exchanges filled by its presenter; selecting a row passes the exchange on and puts the
 * presenter's chosen icon in that row's first cell.
 */
using DEMO.Infrastructure.Module;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.View
{
    /// <summary>The exchanges of the selected folder; the row selected gets its state's picture.</summary>
    public class DocumentView : GridViewBase, IDocumentView
    {
        private IDocumentViewPresenter<DocumentView> _presenter;

        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            presenter.SetView(this);
        }

        /// <summary>
        /// Selections without a bound exchange, such as an emptied grid, are ignored.
        /// </summary>
        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, null);
            GridColumns.Bind(grid, "Header", "Период", "ID", "Номер", "Year", "Год", "Kvartal", "Квартал",
                "NumberKvartal", "№ квартала", "NumberReport", "№ отчета", "ReportType", "Вид документа",
                "State", "Состояние", "createDate", "Создан", "recieveDate", "Отправлен");
            grid.SelectionChanged += (sender, e) =>
            {
                IDocumentExchange doc = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as IDocumentExchange;
                if (doc == null)
                    return;
                _presenter.OnSelectedDocument(doc);
                grid.CurrentRow.Cells[0].Value = _presenter.SelectImageToDocument();
            };
        }
    }
}
