/*
 * Builds controls in code; each call makes new controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The partner columns and the search row the module's views are built of.</summary>
    internal static class ViewLayout
    {
        public static void ContrAgentColumns(DataGridView grid)
        {
            GridColumns.Bind(grid, "Name", "Наименование", "INN", "ИНН", "KPP", "КПП", "Region", "Регион", "Email", "Эл. почта", "AgentStatus", "Статус");
        }

        /// <summary>
        /// The handler drops sender and event arguments and runs the action, so callers pass plain
        /// methods or lambdas.
        /// </summary>
        public static Button Button(string text, Action click)
        {
            Button button = new Button { Text = text, Size = new Size(110, 25) };
            button.Click += (sender, e) => click();
            return button;
        }

        /// <summary>
        /// Controls flow left to right in the order given, in a 34-pixel strip docked where the
        /// caller asks.
        /// </summary>
        public static FlowLayoutPanel Bar(DockStyle dock, params Control[] controls)
        {
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = dock, Height = 34, Padding = new Padding(3) };
            bar.Controls.AddRange(controls);
            return bar;
        }
    }
}
