using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>Last step of the wizard that sends a local report form.</summary>
    public class CreateDocExchStepEnd : WizardStepView
    {
        public CreateDocExchStepEnd(ICreateDocExchStepEndPresenter presenter)
            : base(Resources._4_rosstat, "Документооборот создан")
        {
            AddLabel("Отчетная форма передана в документооборот. Нажмите «Готово».", 20);
            AddButton("Готово", presenter.CloseView);
            presenter.SetView(this);
        }
    }
}
