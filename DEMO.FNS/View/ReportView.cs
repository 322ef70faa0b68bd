using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>Report of an operation: its log runs line by line once the dialog opens.</summary>
    public class ReportView : ReportViewBase, IReportView
    {
        public ReportView(IReportPresenter presenter)
            : base(presenter.CloseView, presenter.TimerTick, presenter.StartTimer)
        {
            presenter.SetView(this);
        }
    }
}
