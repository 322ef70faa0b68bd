/*
 * Builds the Форма-4 section buttons, and each one forwards to one presenter method. "Далее"
 * instead carries DialogResult.OK and sets Next, so the caller can tell it apart from "Сохранить".
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>
    /// Расчет Форма-4: титульный лист и разделы. "Сохранить" сохраняет черновик (как это делает
    /// представитель), "Далее" переходит к мастеру создания обмена.
    /// </summary>
    public class DeclarationView : DeclarationViewBase, IDeclarationView
    {
        public DeclarationView(IDeclarationViewPresenter<IDeclarationView> presenter)
        {
            // The buttons are wired before SetView, so the presenter receives a view whose
            // sections are already in place.
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        /// <summary>True when the view was left by "Далее".</summary>
        public bool Next { get; private set; }

        private void InitializeComponent(IDeclarationViewPresenter<IDeclarationView> presenter)
        {
            AddFileButton.Visible = false;
            AddSection("Титульный лист").Click += (sender, e) => presenter.ShowTitle();
            AddSection("Раздел 1").Click += (sender, e) => presenter.ShowRazdel1();
            AddSection("Раздел 2").Click += (sender, e) => presenter.ShowRazdel2();
            AddSection("Раздел 3").Click += (sender, e) => presenter.ShowRazdel3();
            AddSection("Раздел 4").Click += (sender, e) => presenter.ShowRazdel4();
            AddSection("Раздел 5").Click += (sender, e) => presenter.ShowRazdel5();
            AddSection("Раздел 6").Click += (sender, e) => presenter.ShowRazdel6();
            AddSection("Раздел 7").Click += (sender, e) => presenter.ShowRazdel7();
            AddSection("Сохранить").Click += (sender, e) => presenter.CloseView();
            Button next = AddSection("Далее");
            next.DialogResult = DialogResult.OK;
            next.Click += (sender, e) => Next = true;
        }
    }
}
