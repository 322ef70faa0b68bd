/*
 * Shows each message with its icon, header, date and state.
 */
using DEMO.EDO.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The messages of the selected document; a click on one opens its receipt.</summary>
    public class DocumentExchangeView : GridViewBase, IDocumentExchangeView
    {
        public DocumentExchangeView(IDocumentExchangeViewPresenter<IDocumentExchangeView> presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        /// <summary>
        /// A header cell reports row -1, so only a click on a row bound to a transaction asks for a
        /// receipt.
        /// </summary>
        private void InitializeComponent(IDocumentExchangeViewPresenter<IDocumentExchangeView> presenter)
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "header", "Сообщение", "createDate", "Дата", "state", "Состояние");
            grid.CellClick += (sender, e) =>
            {
                IDocumentTransaction transaction = e.RowIndex < 0 ? null : grid.Rows[e.RowIndex].DataBoundItem as IDocumentTransaction;
                if (transaction != null)
                    presenter.GetReport(transaction);
            };
        }
    }
}
