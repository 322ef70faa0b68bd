using System.Collections.Generic;
using System.Linq;
using DEMO.Infrastructure.Module;
using DEMO.FNS.Activity;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Shows the log of activities that have run, one line a timer tick. No activity (null), or
    /// one that never ran, adds no line.
    /// </summary>
    public class ReportViewPresenter : ReportPresenterBase, IReportPresenter
    {
        public ReportViewPresenter(IServiceLocator serLoc, IActivity activity)
            : this(serLoc, new List<IActivity> { activity })
        {
        }

        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
            : base(serLoc, (activities ?? new IActivity[0]).Select(activity => activity == null ? null : activity.processing))
        {
        }

        public void SetView(IReportView view)
        {
            Bind(view.box, view.timer);
        }
    }
}
