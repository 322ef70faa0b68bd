using System.Collections.Generic;
using System.Linq;
using DEMO.Infrastructure.Module;
using DEMO.RosStat.Activity;
using DEMO.Utility.Services;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Plays the log of activities that have run into the report, one line a timer tick. An
    /// activity that has not run (no log) adds nothing.
    /// </summary>
    public class ReportViewPresenter : ReportPresenterBase, IReportPresenter
    {
        public ReportViewPresenter(IServiceLocator serLoc, IActivity activity)
            : this(serLoc, new List<IActivity> { activity })
        {
        }

        public ReportViewPresenter(IServiceLocator serLoc, List<IActivity> activities)
            : base(serLoc, activities.Select(activity => activity.processing))
        {
        }

        public void SetView(IReportView view)
        {
            Bind(view.box, view.timer);
            view.image.Image = Resources.InfoImage;
        }
    }
}
