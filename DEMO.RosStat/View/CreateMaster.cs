using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Frame of the RosStat wizards: each step is shown in contentSpace.</summary>
    public class CreateMaster : WizardFrameBase, ICreateMaster
    {
        public CreateMaster(CreateRosStatexchangePresenter presenter)
        {
            presenter.SetView(this);
        }
    }
}
