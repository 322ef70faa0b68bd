namespace DEMO.PFR.View
{
    /// <summary>Шаг мастера: реестр пачек РСВ, пачки добавляются из файла или из черновиков.</summary>
    public class PFRexchange : GridStepView
    {
        public PFRexchange(IPFRexchangePresenter presenter)
        {
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее", presenter.SetDocument);
            AddButton("Из папки", presenter.NotImplement);
            AddButton("Из черновиков", presenter.AddDocumentAtDirty);
            AddButton("Из файла", presenter.AddDocumentAtFile);
            presenter.SetView(this);
        }
    }
}
