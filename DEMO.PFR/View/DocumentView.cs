using System.Windows.Forms;
using DEMO.Infrastructure.Module;
using DEMO.PFR.Common;

namespace DEMO.PFR.View
{
    /// <summary>
    /// Документы выбранной папки: документообороты или пакеты. The row selected (after a click
    /// or a new binding) is the selected exchange or the selected pack; the other is none. An
    /// exchange row gets its state's picture in the first column.
    /// </summary>
    public class DocumentView : GridViewBase
    {
        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            DataGridViewImageColumn icon = GridColumns.BindImage(grid, null);
            // The other columns come from the rows, exchanges or packs.
            grid.AutoGenerateColumns = true;
            ColumnCaptions.Apply(grid);
            grid.SelectionChanged += (sender, e) =>
            {
                object item = grid.SelectedRows.Count == 0 ? null : grid.SelectedRows[0].DataBoundItem;
                presenter.OnSelectedDocumentPack(item as IDocumentPack);
                presenter.OnSelectedDocument(item as IDocumentExchange);
                if (item is IDocumentExchange)
                    grid.SelectedRows[0].Cells[icon.Index].Value = presenter.SelectImageToDocument();
            };
            presenter.SetView(this);
        }
    }
}
