/*
 * Sign step view: the base view's four actions are bound to the presenter's create, sign, send and
 * close-and-remove methods.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Sign step of the exchange wizard.</summary>
    public class CreateStepSign : SignStepViewBase
    {
        public CreateStepSign(ICreateStepSignPresenter presenter)
            : base(presenter.CreateDocument, presenter.CreateAndSignDocument, presenter.CreateAndSendDocument, presenter.CloseAndRemove)
        {
            presenter.SetView(this);
        }
    }
}
