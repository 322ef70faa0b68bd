using System.Collections.Generic;
using System.Linq;
using DEMO.Infrastructure.Module;
using DEMO.EDO.Activity;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.EDO.View
{
    /// <summary>
    /// The log of a mail run: the activities' logs, in their order.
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
            view.image.Image = Resource.MessageSent;
        }
    }
}
