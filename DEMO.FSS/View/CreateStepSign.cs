using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Последний шаг мастера: создать расчет, создать и подписать или создать и отправить.</summary>
    public class CreateStepSign : SignStepViewBase
    {
        public CreateStepSign(ICreateStepSignPresenter presenter)
            : base(presenter.CreateDocument, presenter.CreateAndSignDocument, presenter.CreateAndSendDocument, presenter.CloseAndRemove)
        {
            presenter.SetView(this);
        }
    }
}
