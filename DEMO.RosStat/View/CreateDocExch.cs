/*
 * First wizard step: a label the presenter fills with the form to send, and buttons wired to the
 * presenter's CloseView, SetDocument and NotImplemented.
 */
using System.Windows.Forms;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>First step of the wizard that sends a local report form: the form to send.</summary>
    public class CreateDocExch : WizardStepView
    {
        private Label _document;

        public CreateDocExch(ICreateDocExhPresenter presenter)
            : base(Resources._2_rosstat, "Отправка отчетной формы")
        {
            // The controls are built before SetView because the presenter writes the label's text
            // there.
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public Label document
        {
            get { return _document; }
        }

        private void InitializeComponent(ICreateDocExhPresenter presenter)
        {
            AddLabel("Отчетная форма:", 20);
            _document = AddLabel("", 45);
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее >", presenter.SetDocument);
            AddButton("Справка", presenter.NotImplemented);
        }
    }
}
