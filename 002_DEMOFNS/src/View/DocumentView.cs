using System.Windows.Forms;
using DEMO.FNS.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>The documents of the selected folder, with a state icon in the first column.</summary>
    public class DocumentView : GridViewBase, IDocumentView
    {
        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            InitializeComponent();
            grid.RowPrePaint += presenter.SetImage;
            grid.SelectionChanged += (sender, e) =>
                presenter.OnSelectedDocument(grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as IDocument);
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.AddImage(grid, null);
            GridColumns.AddText(grid, "Header", "Наименование", "Name", "Файл", "DateCreate", "Создан",
                "DateStart", "Отправлен", "State", "Состояние");
        }
    }
}
