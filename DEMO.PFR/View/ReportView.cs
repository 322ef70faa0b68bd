/*
 * Report window that passes the presenter's close, timer-tick and timer-start actions to its base,
 * then hands itself to the presenter.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Отчет о выполненных действиях (подпись, отправка, прием).</summary>
    public class ReportView : ReportViewBase, IReportView
    {
        public ReportView(IReportPresenter presenter)
            : base(presenter.CloseView, presenter.TimerTick, presenter.StartTimer)
        {
            presenter.SetView(this);
        }
    }
}
