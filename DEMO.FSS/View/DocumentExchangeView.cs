/*
 * Grid of the selected exchange's messages: one icon column and five bound columns, set up before
 * the presenter receives the view.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Сообщения выбранного обмена.</summary>
    public class DocumentExchangeView : GridViewBase
    {
        public DocumentExchangeView(DocumentExchangeViewPresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        private void InitializeComponent()
        {
            GridColumns.BindImage(grid, "icon");
            GridColumns.Bind(grid, "header", "Сообщение", "createDate", "Дата", "state", "Состояние",
                "type", "Тип", "signType", "Подпись");
        }
    }
}
