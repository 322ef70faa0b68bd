/*
 * Builds the editor with one section, the title page, plus save and cancel buttons.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>Editor of the new document: save adds it to the drafts, cancel drops it.</summary>
    public class DeclarationView : DeclarationViewBase, IDeclarationView
    {
        public DeclarationView(IDeclarationViewPresenter presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        /// <summary>
        /// These expose the base view's section panel and add-file button under the names the
        /// interface asks for.
        /// </summary>
        public Panel panelRazdelov
        {
            get { return SectionPanel; }
        }

        public ToolStripButton AddFiles
        {
            get { return AddFileButton; }
        }

        private void InitializeComponent(IDeclarationViewPresenter presenter)
        {
            AddSection("Титульный лист").Click += (sender, e) => presenter.ShowTitle();
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("Сохранить", presenter.SetDocument);
            Controls.Add(bar);
        }
    }
}
