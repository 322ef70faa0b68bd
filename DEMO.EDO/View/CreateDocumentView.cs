/*
 * Builds the kind picker; its presenter fills the grid and wires OK.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The kinds of document that can be created; OK takes the current one.</summary>
    public class CreateDocumentView : GridViewBase, ICreateDocumentView
    {
        /// <summary>
        /// OK is made without a handler and is exposed through ok, so the presenter attaches its
        /// Click in SetView.
        /// </summary>
        private Button _ok;

        public CreateDocumentView(CreateDocumentViewPresenter presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public Button ok
        {
            get { return _ok; }
        }

        private void InitializeComponent(CreateDocumentViewPresenter presenter)
        {
            GridColumns.Bind(grid, "Name", "Документ", "Version", "Версия формата", "createDate", "Начало действия", "endDate", "Окончание действия");
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            _ok = new Button { Text = "OK", Size = new System.Drawing.Size(90, 26) };
            bar.Controls.Add(_ok);
            Controls.Add(bar);
        }
    }
}
