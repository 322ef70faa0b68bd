using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Last step of the wizard that sends a local report form: as the exchange wizard's.</summary>
    public class CreateDocExchStepEndPresenter : CreateStepEndPresenter, ICreateDocExchStepEndPresenter
    {
        private CreateDocExchStepEnd _view;

        public CreateDocExchStepEndPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
        }

        public void SetView(CreateDocExchStepEnd view)
        {
            _view = view;
        }
    }
}
