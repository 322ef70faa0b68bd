/*
 * Fills the control with one centred grey label and has no state or behaviour beyond that.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Shown in the details space when the selected folder holds no documents.</summary>
    public class InformationView : UserControl
    {
        public InformationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = SystemColors.GrayText,
                Text = "В выбранной папке нет документов"
            });
        }
    }
}
