using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.FNS.View
{
    /// <summary>Parts the module's views share: the current row, a message.</summary>
    internal static class ViewParts
    {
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
