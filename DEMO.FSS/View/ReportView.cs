/*
 * Report window whose close, tick and timer-start actions come from the presenter, which then
 * receives the view through SetView.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Журнал выполненного действия; строки выводит таймер представителя.</summary>
    public class ReportView : ReportViewBase, IReportView
    {
        public ReportView(IReportPresenter presenter)
            : base(presenter.CloseView, presenter.TimerTick, presenter.StartTimer)
        {
            presenter.SetView(this);
        }
    }
}
