/*
 * Exposes a text box, a close button, an image and a Windows Forms timer whose ticks run on the UI
 * thread.
 */
using System.Windows.Forms;

namespace DEMO.EDO.View {
    public interface IReportView {
        TextBox box { get; }
        Timer timer {get;}
        Button close {get;}
        PictureBox image {get;}
    }
}
