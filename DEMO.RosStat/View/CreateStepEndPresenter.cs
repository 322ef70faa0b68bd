using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Last step of the exchange wizard: finishing it keeps the exchange made.</summary>
    public class CreateStepEndPresenter : WizardStepPresenter, ICreateStepEndPresenter
    {
        private CreateStepEnd _view;

        public CreateStepEndPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
        }

        public void SetView(CreateStepEnd view)
        {
            _view = view;
        }

        public void CloseView()
        {
            CloseStep(true);
        }
    }
}
