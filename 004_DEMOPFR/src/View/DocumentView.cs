using DEMO.Infrastructure.Module;
using DEMO.PFR.Common;

namespace DEMO.PFR.View
{
    /// <summary>
    /// Документы выбранной папки: документообороты или пакеты. The row selected (after a click
    /// or a new binding) is the selected exchange or the selected pack; the other is none.
    /// </summary>
    public class DocumentView : GridViewBase
    {
        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            ColumnCaptions.Apply(grid);
            grid.SelectionChanged += (sender, e) =>
            {
                object item = grid.SelectedRows.Count == 0 ? null : grid.SelectedRows[0].DataBoundItem;
                presenter.OnSelectedDocumentPack(item as IDocumentPack);
                presenter.OnSelectedDocument(item as IDocumentExchange);
            };
            presenter.SetView(this);
        }
    }
}
