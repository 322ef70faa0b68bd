/*
 * Grid of report forms with name, KND code and start date, plus cancel and OK buttons. Each
 * selection change sends the current row's item to the presenter.
 */
using System.Windows.Forms;
using DEMO.FNS.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>The forms a report can be made from; OK opens the chosen one.</summary>
    public class SelectCreatedDoc : GridViewBase, ISelectCreatedDoc
    {
        public SelectCreatedDoc(ISelectCreatedDocPresenter<ISelectCreatedDoc> presenter)
        {
            InitializeComponent(presenter);
            // SetSelectedDocument receives null when there is no current row or when the row item
            // is not an IDocumentInfo.
            grid.SelectionChanged += (sender, e) =>
                presenter.SetSelectedDocument(ViewParts.CurrentItem<IDocumentInfo>(grid));
            presenter.SetView(this);
        }

        public DataGridView dataGridView
        {
            get { return grid; }
        }

        private void InitializeComponent(ISelectCreatedDocPresenter<ISelectCreatedDoc> presenter)
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "Header", "Наименование формы", "knd", "КНД", "start", "Действует с");
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("OK", presenter.SelectDocument);
            Controls.Add(bar);
        }
    }
}
