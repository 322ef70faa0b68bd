/*
 * Report view exposes a text box, a timer, a close button and an image.
 */
using System.Windows.Forms;

namespace DEMO.FNS.View
{
    public interface IReportView
    {
        TextBox box { get; }
        Timer timer { get; }
        Button close { get; }
        PictureBox image { get; }
    }
}
