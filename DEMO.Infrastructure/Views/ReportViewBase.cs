/*
 * The constructor wires the three callbacks that the subclass passes in to the close button, the
 * timer's ticks and the form's Shown event. The public properties let the presenter reach the box
 * and the timer it drives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Dialog that reports what an operation did: a log (box) filled by the presenter's timer,
    /// a picture (image) and a close button. The log starts once the dialog is shown and stops
    /// when it closes.
    /// </summary>
    public class ReportViewBase : Form
    {
        private TextBox _box;
        private Timer _timer;
        private Button _close;
        private PictureBox _image;

        protected ReportViewBase(Action closeView, Action timerTick, Action startTimer)
        {
            InitializeComponent();
            _close.Click += (sender, e) => closeView();
            _timer.Tick += (sender, e) => timerTick();
            Shown += (sender, e) => startTimer();
            // Stopping on FormClosed also covers closing through the title bar, not only through
            // the close button, so no tick reaches a closed box.
            FormClosed += (sender, e) => _timer.Stop();
        }

        public TextBox box
        {
            get { return _box; }
        }

        public Timer timer
        {
            get { return _timer; }
        }

        public Button close
        {
            get { return _close; }
        }

        public PictureBox image
        {
            get { return _image; }
        }

        /// <summary>
        /// The 300 ms interval sets the pace of the log at one line per tick, so a 10-line log
        /// takes about three seconds.
        /// </summary>
        private void InitializeComponent()
        {
            _timer = new Timer { Interval = 300 };
            _image = new PictureBox { Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
            _box = new TextBox
            {
                Location = new Point(72, 12),
                Size = new Size(400, 200),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical
            };
            _close = new Button { Text = "Закрыть", Location = new Point(397, 222), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { _image, _box, _close });
            ClientSize = new Size(484, 259);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
