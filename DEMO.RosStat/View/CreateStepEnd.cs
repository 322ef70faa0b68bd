/*
 * Last wizard step view: a prompt and a Готово button that calls the presenter's CloseView. The
 * view hands itself to the presenter only once its controls exist.
 */
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>Last step of the exchange wizard.</summary>
    public class CreateStepEnd : WizardStepView
    {
        public CreateStepEnd(ICreateStepEndPresenter presenter)
            : base(Resources._4_rosstat, "Документооборот создан")
        {
            AddLabel("Нажмите «Готово», чтобы завершить работу мастера.", 20);
            AddButton("Готово", presenter.CloseView);
            presenter.SetView(this);
        }
    }
}
