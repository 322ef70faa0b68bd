using System.Collections.Generic;
using System.Linq;
using DEMO.Infrastructure.Module;
using DEMO.PFR.Activity;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.PFR.View
{
    /// <summary>
    /// Shows the logs of the activities that ran, one line a timer tick.
    /// </summary>
    public class ReportViewPresenter : ReportPresenterBase, IReportPresenter
    {
        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
            : base(serLoc, activities.Select(activity => activity.processing))
        {
        }

        public void SetView(IReportView view)
        {
            Bind(view.box, view.timer);
            view.image.Image = Resource.processing;
        }
    }
}
