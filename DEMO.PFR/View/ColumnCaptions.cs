using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.PFR.View
{
    /// <summary>Russian captions for the columns that the PFR grids generate from their rows' properties.</summary>
    public static class ColumnCaptions
    {
        private static readonly Dictionary<string, string> _captions = new Dictionary<string, string>
        {
            { "Header", "Документ" }, { "header", "Сообщение" }, { "DocType", "Тип документа" }, { "Type", "Тип" },
            { "type", "Тип" }, { "DateCreate", "Создан" }, { "createDate", "Дата" }, { "DateStart", "Отправлен" },
            { "DateEnd", "Завершен" }, { "State", "Состояние" }, { "state", "Состояние" }, { "SignedType", "Подпись" },
            { "signType", "Подпись" }, { "ID", "Идентификатор" }, { "id", "Идентификатор" }, { "Name", "Наименование" },
            { "ContentType", "Формат" }, { "Version", "Версия" }, { "endDate", "Действует до" }
        };

        public static void Apply(DataGridView grid)
        {
            grid.ColumnAdded += (sender, e) =>
            {
                string caption;
                if (_captions.TryGetValue(e.Column.DataPropertyName, out caption))
                    e.Column.HeaderText = caption;
                // An image that a runtime shows as text (its type name) is left out.
                if (typeof(Image).IsAssignableFrom(e.Column.ValueType) && !(e.Column is DataGridViewImageColumn))
                    e.Column.Visible = false;
            };
        }
    }
}
