/*
 * Grid of an exchange's transactions with an icon column. A double click on a data row passes that
 * row's IDocumentTransaction to GetReport, while a header click, which has row index -1, is
 * ignored.
 */
using DEMO.Infrastructure.Module;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.View
{
    /// <summary>The messages of the selected exchange; a double click opens a message's receipt.</summary>
    public class DocumentExchangeView : GridViewBase, IDocumentExchangeView
    {
        private IDocumentExchangeViewPresenter<IDocumentExchangeView> _presenter;

        public DocumentExchangeView(IDocumentExchangeViewPresenter<IDocumentExchangeView> presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "header", "Документ", "createDate", "Дата", "signType", "Подпись", "state", "Состояние");
            grid.CellDoubleClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    _presenter.GetReport(grid.Rows[e.RowIndex].DataBoundItem as IDocumentTransaction);
            };
        }
    }
}
