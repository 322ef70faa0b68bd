/*
 * Wizard step with a one-line subject field and a 200-pixel multiline text field. The presenter
 * reads the subject through the subject property, and the buttons call its CloseView, SetLetter
 * and NotImplemented.
 */
using System.Windows.Forms;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>Second step for a letter: its subject and text.</summary>
    public class CreateLetter : WizardStepView
    {
        private TextBox _subject;
        private TextBox _text;

        public CreateLetter(ICreateLetterPresenter presenter)
            : base(Resources._2_rosstat, "Письмо в органы статистики")
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public TextBox subject
        {
            get { return _subject; }
        }

        private void InitializeComponent(ICreateLetterPresenter presenter)
        {
            _subject = AddField("Тема письма:", 20, "");
            _text = AddField("Текст письма:", 70, "");
            _text.Multiline = true;
            _text.Height = 200;
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее >", presenter.SetLetter);
            AddButton("Справка", presenter.NotImplemented);
        }
    }
}
