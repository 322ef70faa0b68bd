/*
 * Small window that shows a receipt either as read-only scrolling text or as a zoomed picture.
 * Each public constructor wraps its content in a control and hands it to the private one, which
 * docks it to fill the form above an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Dialog that shows a receipt, as text or as an image.</summary>
    public class ReceiptViewBase : Form
    {
        public ReceiptViewBase(string text)
            : this(new TextBox { Text = text, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical })
        {
        }

        public ReceiptViewBase(Image image)
            : this(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom })
        {
        }

        private ReceiptViewBase(Control content)
        {
            Text = "Квитанция";
            ClientSize = new Size(480, 320);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // DialogResult.OK closes the form when it is shown with ShowDialog, and AcceptButton
            // lets Enter do the same.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
