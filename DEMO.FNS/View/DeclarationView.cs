/*
 * Builds the declaration editor: five section buttons, each wired to its own presenter Show
 * method, and a bar whose save button calls CloseView. The getters give the presenter the section
 * panel, the add-file button and the section buttons.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Editor of a declaration: the buttons of its pages and the page shown; "Сохранить" stores
    /// the draft.
    /// </summary>
    public class DeclarationView : DeclarationViewBase, IDeclarationView
    {
        private Button _file;
        private Button _title;
        private Button _razdel1;
        private Button _razdel2;
        private Button _razdel3;

        public DeclarationView(IDeclarationViewPresenter<IDeclarationView> presenter)
        {
            // Controls are created and wired before SetView, so the presenter gets a view whose
            // buttons already exist and are connected.
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public Panel panel
        {
            get { return SectionPanel; }
        }

        public ToolStripButton buttonAddFile
        {
            get { return AddFileButton; }
        }

        public Button file
        {
            get { return _file; }
        }

        public Button title
        {
            get { return _title; }
        }

        public Button razdel1
        {
            get { return _razdel1; }
        }

        public Button razdel2
        {
            get { return _razdel2; }
        }

        public Button razdel3
        {
            get { return _razdel3; }
        }

        /// <summary>
        /// Section buttons are created in the same order as they are wired below.
        /// </summary>
        private void InitializeComponent(IDeclarationViewPresenter<IDeclarationView> presenter)
        {
            _file = AddSection("Файл");
            _title = AddSection("Титульный лист");
            _razdel1 = AddSection("Раздел 1");
            _razdel2 = AddSection("Раздел 2");
            _razdel3 = AddSection("Раздел 3");
            _file.Click += (sender, e) => presenter.ShowFile();
            _title.Click += (sender, e) => presenter.ShowTitle();
            _razdel1.Click += (sender, e) => presenter.ShowRazdel1();
            _razdel2.Click += (sender, e) => presenter.ShowRazdel2();
            _razdel3.Click += (sender, e) => presenter.ShowRazdel3();
            ButtonBar bar = new ButtonBar();
            bar.Add("Сохранить", presenter.CloseView);
            Controls.Add(bar);
        }
    }
}
