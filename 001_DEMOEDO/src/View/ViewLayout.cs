using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.EDO.View
{
    /// <summary>The grid columns and button bars the module's views are built of.</summary>
    internal static class ViewLayout
    {
        /// <summary>Adds text columns, given as pairs: property name, caption.</summary>
        public static void Columns(DataGridView grid, params string[] columns)
        {
            grid.AutoGenerateColumns = false;
            for (int i = 0; i < columns.Length; i += 2)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = columns[i], DataPropertyName = columns[i], HeaderText = columns[i + 1] });
        }

        /// <summary>An image column; property null leaves it unbound.</summary>
        public static void ImageColumn(DataGridView grid, string property)
        {
            DataGridViewImageColumn column = new DataGridViewImageColumn { DataPropertyName = property, HeaderText = "", Width = 30 };
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.DefaultCellStyle.NullValue = null;
            grid.Columns.Add(column);
        }

        public static void ContrAgentColumns(DataGridView grid)
        {
            Columns(grid, "Name", "Наименование", "INN", "ИНН", "KPP", "КПП", "Region", "Регион", "Email", "Эл. почта", "AgentStatus", "Статус");
        }

        public static Button Button(string text, Action click)
        {
            Button button = new Button { Text = text, Size = new Size(110, 25) };
            button.Click += (sender, e) => click();
            return button;
        }

        public static FlowLayoutPanel Bar(DockStyle dock, params Control[] controls)
        {
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = dock, Height = 34, Padding = new Padding(3) };
            bar.Controls.AddRange(controls);
            return bar;
        }
    }
}
