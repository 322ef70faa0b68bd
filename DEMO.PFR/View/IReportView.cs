/*
 * Exposes the report view's Windows Forms controls so that a presenter given this view can drive
 * them.
 */
using System.Windows.Forms;

namespace DEMO.PFR.View
{
	public interface IReportView
	{
		TextBox box {get;}

		Timer timer {get;}

		Button close {get;}

		PictureBox image {get;}
	}
}
