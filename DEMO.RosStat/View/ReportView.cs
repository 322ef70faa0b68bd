using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Report of a signing or mail run: the run's log appears line by line.</summary>
    public class ReportView : ReportViewBase, IReportView
    {
        public ReportView(IReportPresenter presenter)
            : base(presenter.CloseView, presenter.TimerTick, presenter.StartTimer)
        {
            presenter.SetView(this);
        }
    }
}
