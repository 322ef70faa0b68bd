using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Wizard frame presenter: makes its content area known to the workspace locator.</summary>
    public class CreateRosStatexchangePresenter : IViewPresenter<ICreateMaster>
    {
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private ICreateMaster _view;

        public CreateRosStatexchangePresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _workLoc = serLoc.GetService<IWorkSpaceLocator>();
        }

        /// <summary>Registers the view's content area as "contentRosStatMaster".</summary>
        public void SetView(ICreateMaster view)
        {
            _view = view;
            _workLoc.Register("contentRosStatMaster", _view.contentSpace);
        }
    }
}
