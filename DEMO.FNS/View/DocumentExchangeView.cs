/*
 * Shows the exchange messages of a document in a grid of icon, date, document, state and type, and
 * passes a clicked row's item to the presenter's GetReport.
 */
using DEMO.FNS.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>The messages exchanged for the selected document; a click opens the receipt.</summary>
    public class DocumentExchangeView : GridViewBase, IDocumentExchangeView
    {
        public DocumentExchangeView(IDocumentExchangeViewPresenter<IDocumentExchangeView> presenter)
        {
            InitializeComponent();
            grid.CellClick += (sender, e) =>
            {
                // Header clicks give RowIndex -1 and are skipped; a row item that is not an
                // IDocumentTransaction reaches GetReport as null.
                if (e.RowIndex >= 0)
                    presenter.GetReport(grid.Rows[e.RowIndex].DataBoundItem as IDocumentTransaction);
            };
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "createDate", "Дата", "header", "Документ", "state", "Состояние", "type", "Тип");
        }
    }
}
