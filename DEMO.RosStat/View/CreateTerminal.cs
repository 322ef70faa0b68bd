/*
 * Wizard step for a statistical report: one field, prefilled with report.xml, which the presenter
 * reads through the file property. The buttons call CloseView, SetDocument and NotImplemented.
 */
using System.Windows.Forms;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>Second step for a statistical report: the report's file.</summary>
    public class CreateTerminal : WizardStepView
    {
        private TextBox _file;

        public CreateTerminal(ICreateTerminalPresenter presenter)
            : base(Resources._2_rosstat, "Статистический отчет")
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public TextBox file
        {
            get { return _file; }
        }

        private void InitializeComponent(ICreateTerminalPresenter presenter)
        {
            _file = AddField("Файл отчета:", 20, "report.xml");
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее >", presenter.SetDocument);
            AddButton("Справка", presenter.NotImplemented);
        }
    }
}
