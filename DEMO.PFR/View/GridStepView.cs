using System;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Список (grid) с кнопками действий под ним: общий вид шагов и окон выбора ПФР.</summary>
    public class GridStepView : GridViewBase
    {
        private ButtonBar _buttons;

        public GridStepView()
        {
            _buttons = new ButtonBar();
            Controls.Add(_buttons);
            ColumnCaptions.Apply(grid);
        }

        protected void AddButton(string text, Action action)
        {
            _buttons.Add(text, action);
        }
    }
}
