/*
 * Grid of local report forms with OKUD, name, state, file, kind, date and format columns. Each
 * selection change passes the current row's Document to the presenter, and a change with no bound
 * Document is ignored.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>The local report forms of the selected folder (drafts or deleted).</summary>
    public class DirtyDocumentPackView : GridViewBase, IDirtyDocumentPackView
    {
        private IDirtyDocumentPackPresenter _presenter;

        public DirtyDocumentPackView(IDirtyDocumentPackPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.Bind(grid, "OKUD", "ОКУД", "Name", "Наименование", "State", "Состояние", "FixName", "Файл",
                "FixReportType", "Вид", "FixDate", "Дата", "Xml", "Формат");
            grid.SelectionChanged += (sender, e) =>
            {
                Document doc = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as Document;
                if (doc != null)
                    _presenter.OnSetSelectedDocument(doc);
            };
        }
    }
}
