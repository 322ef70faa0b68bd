using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>Result of the format and logic check of the selected document.</summary>
    public class VerificationView : UserControl
    {
        public VerificationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ButtonBar bar = new ButtonBar();
            bar.Add("OK", () => ParentForm.Close());
            Controls.Add(ViewParts.Message("Ошибок не обнаружено."));
            Controls.Add(bar);
        }
    }
}
