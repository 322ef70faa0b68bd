using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The log of a mail run, shown line by line.</summary>
    public class ReportView : ReportViewBase, IReportView
    {
        public ReportView(IReportPresenter presenter)
            : base(presenter.CloseView, presenter.TimerTick, presenter.StartTimer)
        {
            presenter.SetView(this);
        }
    }
}
