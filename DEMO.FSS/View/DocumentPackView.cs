/*
 * Grid of the selected exchange's document packs with four bound columns, set up before the
 * presenter receives the view.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Пакеты выбранного обмена.</summary>
    public class DocumentPackView : GridViewBase
    {
        public DocumentPackView(DocumentPackViewPresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.Bind(grid, "Type", "Вид документа", "Name", "Имя файла", "State", "Состояние",
                "SignedType", "Подпись");
        }
    }
}
