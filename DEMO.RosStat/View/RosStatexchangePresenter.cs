/*
 * Turns the checked radio button of the step's view into one of the ReportType strings and stores
 * it under "RosStat:Document" before closing the step with go-on. Cancel removes that item and
 * closes the step with stop. SetView must run before Next is clicked, because SetDocument reads
 * the buttons through _view.
 */
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// First step of the exchange wizard: hands on the kind chosen under "RosStat:Document" (one of
    /// the ReportType strings), or cancels.
    /// </summary>
    public class RosStatexchangePresenter : WizardStepPresenter, IRosStatexchangePresenter
    {
        private RosStatexchange _view;
        private IWorkSpaceLocator _workLoc;

        public RosStatexchangePresenter(IServiceLocator serLoc, IItemLocator itemLoc, IWorkSpaceLocator workLoc)
            : base(serLoc, itemLoc)
        {
            _workLoc = workLoc;
        }

        public void SetView(RosStatexchange view)
        {
            _view = view;
        }

        public void SetDocument()
        {
            // Letter is checked first and BuhReport second, and StaticReport is the fallback. The
            // view starts with StaticReport checked.
            string document = _view.Letter.Checked ? ReportType.Letter
                : _view.BuhReport.Checked ? ReportType.BuhReport : ReportType.StaticReport;
            _itemLoc.Add(document, "RosStat:Document");
            CloseStep(true);
        }

        public void CloseView()
        {
            // Removing the key means no kind stored by an earlier Next is left for later steps to
            // read after a cancel.
            _itemLoc.Remove("RosStat:Document");
            CloseStep(false);
        }

        public void NotImplement()
        {
            NotImplemented();
        }
    }
}
