/*
 * Report presenter binds an IReportView, closes it, and starts and handles its timer.
 */
namespace DEMO.FNS.View
{
    public interface IReportPresenter
    {
        void SetView(IReportView view);
        void CloseView();
        void TimerTick();
        void StartTimer();
    }
}
