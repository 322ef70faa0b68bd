/*
 * Fixed-layout import dialog. It holds a read-only one-column grid, a read-only text box, a
 * drop-down list, and OK and Cancel buttons whose clicks run the actions the subclass passes in.
 * The buttons set no DialogResult, so those actions decide how the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Import dialog: the kinds of document found (grid, one column), the chosen one (txt), a
    /// choice list (cbbx), OK and Cancel.
    /// </summary>
    public class ImportFakeViewBase : Form
    {
        private DataGridView _grid;
        private TextBox _txt;
        private ComboBox _cbbx;

        protected ImportFakeViewBase(Action ok, Action cancel)
        {
            InitializeComponent();
            AddButton("OK", 300, ok);
            AddButton("Отмена", 385, cancel);
        }

        public DataGridView grid
        {
            get { return _grid; }
        }

        public TextBox txt
        {
            get { return _txt; }
        }

        public ComboBox cbbx
        {
            get { return _cbbx; }
        }

        /// <summary>
        /// left is the x position. Both buttons sit in one row at y 270, 85 pixels apart (300 and
        /// 385).
        /// </summary>
        private void AddButton(string text, int left, Action action)
        {
            Button button = new Button { Text = text, Location = new Point(left, 270), Size = new Size(75, 25) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
        }

        private void InitializeComponent()
        {
            _grid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(448, 180),
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            _grid.Columns.Add("type", "Вид документа");
            _txt = new TextBox { Location = new Point(12, 204), Size = new Size(448, 20), ReadOnly = true };
            _cbbx = new ComboBox { Location = new Point(12, 236), Size = new Size(448, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.AddRange(new Control[] { _grid, _txt, _cbbx });
            Text = "Импорт документа";
            ClientSize = new Size(472, 307);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
