using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Sign step of the wizard that sends a local report form: as the exchange wizard's.</summary>
    public class CreateDocEcxhStepSignPresenter : CreateStepSignPresenter, ICreateDocEcxhStepSignPresenter
    {
        private CreateDocExhStepSign _view;

        public CreateDocEcxhStepSignPresenter(IServiceLocator serLoc, IItemLocator itemLoc, string reportType)
            : base(serLoc, itemLoc, reportType)
        {
        }

        public void SetView(CreateDocExhStepSign view)
        {
            _view = view;
        }
    }
}
