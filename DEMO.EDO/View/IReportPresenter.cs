/*
 * Report presenter contract with a view setter, a close call, and timer start and tick handling.
 */
namespace DEMO.EDO.View {
    public interface IReportPresenter
    {
        void SetView(IReportView view);
        void CloseView();
        void TimerTick();
        void StartTimer();
    }
}
