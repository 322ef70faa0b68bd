/*
 * Wizard frame that hands itself to its presenter on construction, so the presenter can drive it
 * through ICreateMaster.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Мастер создания обмена ФСС.</summary>
    public class CreateMaster : WizardFrameBase, ICreateMaster
    {
        public CreateMaster(IViewPresenter<ICreateMaster> presenter)
        {
            presenter.SetView(this);
        }
    }
}
