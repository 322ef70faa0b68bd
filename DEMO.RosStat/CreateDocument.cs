/*
 * Lists the report-form templates from the presenter in a grid. A double click on a row or the
 * Создать button hands the current row's Document to the presenter and then closes the chooser,
 * while Отмена only closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;
using DEMO.RosStat.View;

namespace DEMO.RosStat
{
    /// <summary>Chooser of the report form to fill: a double click or "Создать" opens the form.</summary>
    public class CreateDocument : GridViewBase
    {
        private ICreateDocumentPresenter _presenter;

        public CreateDocument(ICreateDocumentPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
        }

        private void CreateSelected()
        {
            Document doc = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as Document;
            // With no current row, or a row not bound to a Document, nothing happens and the
            // chooser stays open.
            if (doc == null)
                return;
            _presenter.Select(doc);
            _presenter.Close();
        }

        private void InitializeComponent()
        {
            GridColumns.Bind(grid, "OKUD", "ОКУД", "Name", "Наименование");
            grid.DataSource = _presenter.GetAllDocument();
            grid.CellDoubleClick += (sender, e) => CreateSelected();
            Button create = new Button { Text = "Создать", Size = new Size(100, 28) };
            create.Click += (sender, e) => CreateSelected();
            Button cancel = new Button { Text = "Отмена", Size = new Size(100, 28) };
            cancel.Click += (sender, e) => _presenter.Close();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            buttons.Controls.AddRange(new Control[] { cancel, create });
            Controls.Add(buttons);
        }
    }
}
