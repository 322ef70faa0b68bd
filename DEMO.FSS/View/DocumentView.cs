/*
 * Grid with an icon column and bound exchange fields. Each selection change is passed to the
 * presenter, which records the exchange and broadcasts it.
 */
using System;
using System.Windows.Forms;
using DEMO.FSS.Common;
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Обмены выбранной папки; выбор строки делает обмен выбранным и показывает значок его состояния.</summary>
    public class DocumentView : GridViewBase
    {
        private IDocumentViewPresenter<DocumentView> _presenter;
        private DataGridViewImageColumn _icon;

        public DocumentView(IDocumentViewPresenter<DocumentView> presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            _icon = GridColumns.BindImage(grid, null);
            GridColumns.Bind(grid, "Month", "Период", "Yaer", "Год", "DateCreate", "Создан",
                "DateStart", "Начало обработки", "State", "Состояние", "SignedType", "Подпись");
            grid.SelectionChanged += OnSelectionChanged;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = grid.CurrentRow;
            IDocumentExchange doc = row == null ? null : row.DataBoundItem as IDocumentExchange;
            // Null is also passed when no row is current or the row is not an exchange. The icon
            // is set only for a real exchange, because SelectImageToDocument reads the state
            // stored by this call.
            _presenter.OnSelectedDocument(doc);
            if (doc != null)
                row.Cells[_icon.Index].Value = _presenter.SelectImageToDocument();
        }
    }
}
