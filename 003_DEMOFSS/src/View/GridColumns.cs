using System.Windows.Forms;

namespace DEMO.FSS.View
{
    internal static class GridColumns
    {
        /// <summary>Колонки по свойствам строк: имя свойства, заголовок, имя свойства, заголовок...</summary>
        public static void Add(DataGridView grid, params string[] columns)
        {
            grid.AutoGenerateColumns = false;
            for (int i = 0; i < columns.Length; i += 2)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columns[i], HeaderText = columns[i + 1] });
        }

        public static DataGridViewImageColumn AddIcon(DataGridView grid, string property)
        {
            DataGridViewImageColumn icon = new DataGridViewImageColumn
            {
                DataPropertyName = property,
                Width = 24,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            };
            icon.DefaultCellStyle.NullValue = null;
            grid.Columns.Add(icon);
            return icon;
        }
    }
}
