namespace DEMO.PFR.View
{
    /// <summary>Шаг мастера: реестр пачек РСВ, пачки добавляются из файла или из черновиков.</summary>
    public class PFRexchange : GridStepView
    {
        public PFRexchange(IPFRexchangePresenter presenter)
        {
            AddButton("Из файла", presenter.AddDocumentAtFile);
            AddButton("Из черновиков", presenter.AddDocumentAtDirty);
            AddButton("Из папки", presenter.NotImplement);
            AddButton("Далее", presenter.SetDocument);
            AddButton("Отмена", presenter.CloseView);
            presenter.SetView(this);
        }
    }
}
