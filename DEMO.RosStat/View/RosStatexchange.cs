/*
 * Shows three radio buttons for the kind of document, with the first one checked, and wires
 * Cancel, Next and Help to the presenter. The presenter stores the view and reads the checked
 * button back through the getters when Next is clicked.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>First step of the exchange wizard: the kind of document to send.</summary>
    public class RosStatexchange : WizardStepView, IRosStatExchange
    {
        private RadioButton _staticReport;
        private RadioButton _buhReport;
        private RadioButton _letter;

        public RosStatexchange(IRosStatexchangePresenter presenter, IServiceLocator serLoc, IItemLocator itemLoc)
            : base(Resources._1_rosstat, "Выберите вид документооборота")
        {
            InitializeComponent(presenter);
            // This runs after InitializeComponent, so the presenter gets a view whose buttons
            // already exist before any click can reach SetDocument.
            presenter.SetView(this);
        }

        public RadioButton StaticReport
        {
            get { return _staticReport; }
        }

        public RadioButton BuhReport
        {
            get { return _buhReport; }
        }

        public RadioButton Letter
        {
            get { return _letter; }
        }

        private void InitializeComponent(IRosStatexchangePresenter presenter)
        {
            _staticReport = new RadioButton { Text = ReportType.StaticReport, Location = new Point(20, 20), Size = new Size(300, 24), Checked = true };
            _buhReport = new RadioButton { Text = ReportType.BuhReport, Location = new Point(20, 50), Size = new Size(300, 24) };
            _letter = new RadioButton { Text = ReportType.Letter, Location = new Point(20, 80), Size = new Size(300, 24) };
            Content.Controls.AddRange(new Control[] { _staticReport, _buhReport, _letter });
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее >", presenter.SetDocument);
            AddButton("Справка", presenter.NotImplement);
        }
    }
}
