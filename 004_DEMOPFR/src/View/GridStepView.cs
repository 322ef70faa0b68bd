using System;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Список (grid) с кнопками действий под ним: общий вид шагов и окон выбора ПФР.</summary>
    public class GridStepView : GridViewBase
    {
        private FlowLayoutPanel _buttons;

        public GridStepView()
        {
            _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(6) };
            Controls.Add(_buttons);
            ColumnCaptions.Apply(grid);
        }

        protected void AddButton(string text, Action action)
        {
            Button button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(90, 26) };
            button.Click += (sender, e) => action();
            _buttons.Controls.Add(button);
        }
    }
}
