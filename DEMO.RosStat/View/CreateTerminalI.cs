/*
 * Wizard step for an accounting report: a read-only grid fills the content area and lists the file
 * packs the presenter binds through the grid property. Добавить файл adds a row, and Далее > hands
 * every row on.
 */
using System.Windows.Forms;
using RosStat.Properties;
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>Second step for an accounting report: the list of its files.</summary>
    public class CreateTerminalI : WizardStepView, ICreateTerminalI
    {
        private DataGridView _grid;

        public CreateTerminalI(ICreateTerminalIPresenter presenter)
            : base(Resources._2_rosstat, "Бухгалтерский отчет")
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public DataGridView grid
        {
            get { return _grid; }
        }

        private void InitializeComponent(ICreateTerminalIPresenter presenter)
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            GridColumns.Bind(_grid, "Type", "Тип", "SignedType", "Подпись", "Name", "Файл", "State", "Состояние");
            Content.Controls.Add(_grid);
            AddButton("Отмена", presenter.CloseView);
            AddButton("Далее >", presenter.SetDocument);
            AddButton("Добавить файл", presenter.AddDocument);
            AddButton("Справка", presenter.NotImplemented);
        }
    }
}
