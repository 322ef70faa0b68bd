/*
 * Turns the activities into their processing logs for the base presenter, which queues every line
 * in activity order; SetView hands over the view's text box and timer.
 */
using System.Collections.Generic;
using System.Linq;
using DEMO.Infrastructure.Module;
using DEMO.FSS.Activity;
using DEMO.Utility.Services;

namespace DEMO.FSS.View
{
    /// <summary>
    /// Выводит журналы выполненных действий по строке на каждый такт таймера.
    /// </summary>
    public class ReportViewPresenter : ReportPresenterBase, IReportPresenter
    {
        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
            : base(serLoc, activities.Select(activity => activity.processing))
        {
        }

        public void SetView(IReportView view)
        {
            // This must run before StartTimer, TimerTick or CloseView.
            Bind(view.box, view.timer);
        }
    }
}
