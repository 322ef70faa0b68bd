/*
 * Binds folder documents to a grid, passes each current-row change to the presenter, and asks the
 * presenter for the icon of each row when it is first painted.
 */
using DEMO.EDO.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The documents of a folder; the current row is the selected document.</summary>
    public class DocumentView : GridViewBase, IDocumentView
    {
        private IDocumentViewPresenter<DocumentView> _presenter;

        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, null);
            GridColumns.Bind(grid, "Header", "Документ", "DocType", "Вид", "State", "Статус", "SignedType", "Подпись",
                "DateCreate", "Создан", "DateStart", "Начало обмена", "ID", "Идентификатор");
            grid.SelectionChanged += (sender, e) =>
                _presenter.OnSelectedDocument(grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as IDocumentExchange);
            // The icon of a row is chosen once, when the row is first painted.
            grid.RowPrePaint += (sender, e) =>
            {
                IDocumentExchange doc = grid.Rows[e.RowIndex].DataBoundItem as IDocumentExchange;
                if (doc != null && grid.Rows[e.RowIndex].Cells[0].Value == null)
                    grid.Rows[e.RowIndex].Cells[0].Value = _presenter.SelectImageToDocument(doc.DocType);
            };
        }
    }
}
