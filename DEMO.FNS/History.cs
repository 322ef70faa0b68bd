/*
 * Sets up the history grid with an icon column and date and event columns, then hands itself to
 * HistoryPresenter through SetView.
 */
using System.Windows.Forms;
using DEMO.FNS.View;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS
{
    /// <summary>History of the selected document.</summary>
    public class History : GridViewBase, IHistoryView
    {
        public History(HistoryPresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "createDate", "Дата", "header", "Событие");
        }
    }
}
