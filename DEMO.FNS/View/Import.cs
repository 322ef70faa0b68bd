/*
 * Import form: a two-column table of read-only fields for file, name, new document, identifier and
 * description, plus an error label. A bar holds cancel, import and select-file buttons wired to
 * the presenter. After layout the view passes itself to the presenter, which reaches the controls
 * through the getters.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>Import of a declaration file: what the file holds, its check result, and import.</summary>
    public class Import : UserControl, IImport
    {
        private TextBox _file;
        private TextBox _name;
        private TextBox _newDocument;
        private TextBox _id;
        private TextBox _description;
        private Label _error;
        private Button _select;
        private Button _import;
        private Button _cancel;

        public Import(IImportPresenter<Import> presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public Button Select
        {
            get { return _select; }
        }

        public Button btnImport
        {
            get { return _import; }
        }

        public Button Cancel
        {
            get { return _cancel; }
        }

        /// <summary>
        /// new hides Control.Name: code holding an Import gets this text box, while code holding a
        /// Control or the form designer gets the control's string name.
        /// </summary>
        public new TextBox Name
        {
            get { return _name; }
        }

        public TextBox newDocument
        {
            get { return _newDocument; }
        }

        public TextBox Id
        {
            get { return _id; }
        }

        public TextBox File
        {
            get { return _file; }
        }

        public TextBox tbDescription
        {
            get { return _description; }
        }

        /// <summary>
        /// Explicit implementation returns the same box as tbDescription, so the interface and the
        /// public getter share one control.
        /// </summary>
        TextBox IImport.Description
        {
            get { return _description; }
        }

        public Label Error
        {
            get { return _error; }
        }

        /// <summary>
        /// The first column is a fixed 130 pixels for captions; the second takes the rest of the
        /// width.
        /// </summary>
        private void InitializeComponent(IImportPresenter<Import> presenter)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _file = AddRow(table, "Файл:", new TextBox { ReadOnly = true });
            _name = AddRow(table, "Наименование:", new TextBox { ReadOnly = true });
            _newDocument = AddRow(table, "Новый документ:", new TextBox { ReadOnly = true });
            _id = AddRow(table, "Идентификатор:", new TextBox { ReadOnly = true });
            _description = AddRow(table, "Описание:", new TextBox { ReadOnly = true, Multiline = true, Height = 70 });
            _error = AddRow(table, "Ошибки:", new Label { AutoSize = true });
            ButtonBar bar = new ButtonBar();
            _cancel = bar.Add("Отмена", presenter.CloseView);
            _import = bar.Add("Импортировать", presenter.ImportDocument);
            _select = bar.Add("Выбрать файл...", presenter.SelectDocument);
            Controls.Add(table);
            Controls.Add(bar);
        }

        /// <summary>
        /// A two-column table fills its cells in order, so each call's caption and control take one
        /// row. Anchoring left and right stretches the control across its column.
        /// </summary>
        private static T AddRow<T>(TableLayoutPanel table, string caption, T control) where T : Control
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            table.Controls.Add(control);
            return control;
        }
    }
}
