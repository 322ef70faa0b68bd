using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    /// <summary>Columns of the RosStat lists: each bound to a property by name, none generated.</summary>
    internal static class GridColumns
    {
        /// <summary>Adds a text column for each pair of property name and caption.</summary>
        public static void Bind(DataGridView grid, params string[] pairs)
        {
            grid.AutoGenerateColumns = false;
            for (int i = 0; i < pairs.Length; i += 2)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = pairs[i], Name = pairs[i], HeaderText = pairs[i + 1] });
        }

        /// <summary>
        /// Adds a narrow picture column, bound to the property or (null) filled by the view; a row
        /// without a picture shows none.
        /// </summary>
        public static void BindImage(DataGridView grid, string property)
        {
            grid.AutoGenerateColumns = false;
            DataGridViewImageColumn column = new DataGridViewImageColumn
            {
                DataPropertyName = property ?? "image",
                Name = property ?? "image",
                HeaderText = "",
                Width = 24,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            };
            column.DefaultCellStyle.NullValue = null;
            grid.Columns.Add(column);
        }
    }
}
