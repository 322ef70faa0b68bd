/*
 * Presenter contract for IReportView, with closing, starting a timer and handling each timer tick.
 */
using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    public interface IReportPresenter
    {
        void SetView(IReportView view);
        void CloseView();
        void TimerTick();
        void StartTimer();
    }
}
