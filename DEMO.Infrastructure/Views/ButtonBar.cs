using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Row of buttons at the bottom of a view; the first one added stands rightmost.</summary>
    public class ButtonBar : FlowLayoutPanel
    {
        public ButtonBar()
        {
            Dock = DockStyle.Bottom;
            Height = 38;
            FlowDirection = FlowDirection.RightToLeft;
            Padding = new Padding(4);
        }

        public Button Add(string text, Action action)
        {
            Button button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(90, 26) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
            return button;
        }
    }
}
