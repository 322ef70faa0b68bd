using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Columns of the lists, each bound to a property of the rows by name; none generated.</summary>
    public static class GridColumns
    {
        /// <summary>Adds a read-only text column for each pair of property name and caption.</summary>
        public static void Bind(DataGridView grid, params string[] pairs)
        {
            grid.AutoGenerateColumns = false;
            for (int i = 0; i < pairs.Length; i += 2)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = pairs[i], Name = pairs[i], HeaderText = pairs[i + 1], ReadOnly = true });
        }

        /// <summary>
        /// Adds a narrow picture column, bound to the property or (null) filled by the view; a row
        /// without a picture shows none.
        /// </summary>
        public static DataGridViewImageColumn BindImage(DataGridView grid, string property)
        {
            grid.AutoGenerateColumns = false;
            DataGridViewImageColumn column = new DataGridViewImageColumn
            {
                DataPropertyName = property,
                Name = property ?? "image",
                HeaderText = "",
                Width = 30,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            };
            column.DefaultCellStyle.NullValue = null;
            grid.Columns.Add(column);
            return column;
        }
    }
}
