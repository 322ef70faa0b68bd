/*
 * Shows documents in a grid whose row painting and selection changes go to the presenter, which
 * draws state icons and publishes the selected document.
 */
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
            // With no current row, the presenter receives null.
            grid.SelectionChanged += (sender, e) =>
                presenter.OnSelectedDocument(ViewParts.CurrentItem<IDocument>(grid));
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, null);
            GridColumns.Bind(grid, "Header", "Наименование", "Name", "Файл", "DateCreate", "Создан",
                "DateStart", "Отправлен", "State", "Состояние");
        }
    }
}
