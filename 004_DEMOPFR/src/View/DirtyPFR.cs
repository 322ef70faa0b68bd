namespace DEMO.PFR.View
{
    /// <summary>Выбор черновиков пачек для реестра.</summary>
    public class DirtyPFR : GridStepView
    {
        public DirtyPFR(DirtyPFRPresenter presenter)
        {
            grid.MultiSelect = true;
            AddButton("Выбрать", presenter.SetDocument);
            AddButton("Отмена", presenter.CloseView);
            presenter.SetView(this);
        }
    }
}
