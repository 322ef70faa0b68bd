/*
 * Wraps one DataGridView that fills the control and selects one whole row at a time. It has no row
 * headers, and users cannot edit, add, delete or resize rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>A read-only list of rows (documents, messages, packs) that a presenter fills.</summary>
    public class GridViewBase : UserControl
    {
        private DataGridView _grid;

        public GridViewBase()
        {
            InitializeComponent();
        }

        public DataGridView grid
        {
            get { return _grid; }
        }

        private void InitializeComponent()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window
            };
            Controls.Add(_grid);
        }
    }
}
