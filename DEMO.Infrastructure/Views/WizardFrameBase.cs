/*
 * Holds one DeckWorkspace that fills the control; a wizard shows each step's view in it, in turn,
 * through contentSpace.
 */
using System.Windows.Forms;
using CompositeUI;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Frame of a wizard: each step is shown in contentSpace.</summary>
    public class WizardFrameBase : UserControl
    {
        private DeckWorkspace _contentSpace;

        public WizardFrameBase()
        {
            InitializeComponent();
        }

        public IWorkspace contentSpace
        {
            get { return _contentSpace; }
        }

        private void InitializeComponent()
        {
            _contentSpace = new DeckWorkspace { Dock = DockStyle.Fill };
            Controls.Add(_contentSpace);
        }
    }
}
