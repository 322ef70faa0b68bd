/*
 * Dialog listing documents with a tick column. A click on a cell's content is passed to
 * GetListToExchange, OK closes with DialogResult.OK, and any other close calls
 * ClearListToExchange.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>
    /// The documents waiting to be sent, each with a tick; OK exchanges the ticked ones, any other
    /// close clears the choice.
    /// </summary>
    public class SelectExchangeMailDocument : Form, ISelectExchangeMailDocument
    {
        private DataGridView _grid;

        public SelectExchangeMailDocument(ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument> presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public DataGridView grid
        {
            get { return _grid; }
        }

        private void InitializeComponent(ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument> presenter)
        {
            GridViewBase list = new GridViewBase { Dock = DockStyle.Fill };
            _grid = list.grid;
            _grid.ReadOnly = false;   // the ticks only: the other columns are read-only
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", FillWeight = 15 });
            GridColumns.Bind(_grid, "Header", "Наименование", "Name", "Файл", "DateCreate", "Создан", "State", "Состояние");
            _grid.CellContentClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    presenter.GetListToExchange(sender, e);
            };
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", Close);
            bar.Add("OK", () => DialogResult = DialogResult.OK);
            FormClosed += (sender, e) =>
            {
                if (DialogResult != DialogResult.OK)
                    presenter.ClearListToExchange();
            };
            Controls.Add(list);
            Controls.Add(bar);
            Text = "Выбор документов для обмена";
            ClientSize = new Size(640, 300);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
