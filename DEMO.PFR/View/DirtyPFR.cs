/*
 * Grid step for picking draft packs; Отмена closes it, and Выбрать passes the selected rows to the
 * presenter.
 */
namespace DEMO.PFR.View
{
    /// <summary>Выбор черновиков пачек для реестра.</summary>
    public class DirtyPFR : GridStepView
    {
        public DirtyPFR(DirtyPFRPresenter presenter)
        {
            // SetDocument walks every selected row, so several packs can be taken at once.
            grid.MultiSelect = true;
            AddButton("Отмена", presenter.CloseView);
            AddButton("Выбрать", presenter.SetDocument);
            presenter.SetView(this);
        }
    }
}
