/*
 * Lays out a wizard step: a zoomed picture down the left, a bold title on top, a button bar, and a
 * fill panel where derived steps add captions and text boxes through these helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Layout of a step of the RosStat wizards: the step's picture on the left, its title, the
    /// step's own fields and a row of buttons at the bottom (the first added stands rightmost).
    /// </summary>
    public class WizardStepView : UserControl
    {
        private Panel _content;
        private ButtonBar _buttons;

        protected WizardStepView(Image picture, string title)
        {
            InitializeComponent(picture, title);
        }

        protected Panel Content
        {
            get { return _content; }
        }

        protected Button AddButton(string text, Action action)
        {
            return _buttons.Add(text, action);
        }

        protected Label AddLabel(string text, int top)
        {
            Label label = new Label { Text = text, Location = new Point(10, top), Size = new Size(560, 20) };
            _content.Controls.Add(label);
            return label;
        }

        protected TextBox AddField(string caption, int top, string text)
        {
            AddLabel(caption, top);
            // The box sits 22 pixels below its caption, so a field takes about 42 pixels; space
            // the next top accordingly.
            TextBox box = new TextBox { Text = text, Location = new Point(10, top + 22), Size = new Size(560, 20) };
            _content.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// WinForms docks in reverse order of adding, so the fill panel docks last and takes
        /// whatever the picture, title and buttons leave.
        /// </summary>
        private void InitializeComponent(Image picture, string title)
        {
            _content = new Panel { Dock = DockStyle.Fill };
            _buttons = new ButtonBar();
            Label header = new Label { Text = title, Dock = DockStyle.Top, Height = 40, Padding = new Padding(10, 12, 0, 0), Font = new Font(Font, FontStyle.Bold) };
            PictureBox image = new PictureBox { Image = picture, Dock = DockStyle.Left, Width = 180, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.AddRange(new Control[] { _content, header, _buttons, image });
        }
    }
}
