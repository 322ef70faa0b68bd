using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.FNS.View
{
    /// <summary>Row of buttons at the bottom of a view; the first one added stands rightmost.</summary>
    internal class ButtonBar : FlowLayoutPanel
    {
        public ButtonBar()
        {
            Dock = DockStyle.Bottom;
            Height = 36;
            FlowDirection = FlowDirection.RightToLeft;
            Padding = new Padding(4);
        }

        public Button Add(string text, Action action)
        {
            Button button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(80, 25) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
            return button;
        }
    }

    /// <summary>Parts the module's views share: bound grid columns, the current row, a message.</summary>
    internal static class ViewParts
    {
        /// <summary>An image column; a row without an image shows nothing.</summary>
        public static void AddImage(DataGridView grid, string property)
        {
            DataGridViewImageColumn column = new DataGridViewImageColumn { DataPropertyName = property, HeaderText = "", Width = 40 };
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.DefaultCellStyle.NullValue = null;
            grid.Columns.Add(column);
        }

        /// <summary>Read-only text columns, given as pairs: property, header; the grid makes no columns of its own.</summary>
        public static void AddText(DataGridView grid, params string[] propertiesAndHeaders)
        {
            grid.AutoGenerateColumns = false;
            for (int i = 0; i < propertiesAndHeaders.Length; i += 2)
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = propertiesAndHeaders[i],
                    HeaderText = propertiesAndHeaders[i + 1],
                    ReadOnly = true
                });
        }

        /// <summary>The item bound to the grid's current row, or null.</summary>
        public static T CurrentItem<T>(DataGridView grid) where T : class
        {
            return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as T;
        }

        /// <summary>A text in the middle of the view.</summary>
        public static Label Message(string text)
        {
            return new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text };
        }
    }
}
