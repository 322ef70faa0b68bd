/*
 * View contract exposing a text box, a timer, a close button and a picture box.
 */
using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    public interface IReportView
    {
        TextBox box { get; } 
        Timer timer { get; }
        Button close { get; }
        PictureBox image { get; }
    }
}
