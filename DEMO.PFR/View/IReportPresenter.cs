/*
 * Presenter contract for an IReportView, covering closing, starting the timer and handling its
 * ticks.
 */
using System.Windows.Forms;

namespace DEMO.PFR.View
{
	public interface IReportPresenter
	{
		void SetView(IReportView view);

		void CloseView();

		void TimerTick();

		void StartTimer();
	}
}
