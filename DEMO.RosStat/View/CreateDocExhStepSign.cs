using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Sign step of the wizard that sends a local report form.</summary>
    public class CreateDocExhStepSign : SignStepViewBase
    {
        public CreateDocExhStepSign(ICreateDocEcxhStepSignPresenter presenter)
            : base(presenter.CreateDocument, presenter.CreateAndSignDocument, presenter.CreateAndSendDocument, presenter.CloseAndRemove)
        {
            presenter.SetView(this);
        }
    }
}
