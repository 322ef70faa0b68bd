using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Последний шаг мастера: создать документооборот, подписать или отправить его.</summary>
    public class CreateStepSign : SignStepViewBase
    {
        public CreateStepSign(CreateStepSignPresenter presenter)
            : base(presenter.CreateDocument, presenter.CreateAndSignDocument, presenter.CreateAndSendDocument, presenter.CloseAndRemove)
        {
            presenter.SetView(this);
        }
    }
}
