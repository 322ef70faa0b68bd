/*
 * Wizard step that shows a caption and three buttons in one row. Список сотрудников calls
 * NotImplement, Далее calls SetDocument and Отмена calls CloseView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.PFR.View
{
    /// <summary>Шаг мастера: запрос на сверку ФИО и СНИЛС.</summary>
    public class QueryFioSnils : UserControl
    {
        public QueryFioSnils(QueryFioSnilsPresenter presenter)
        {
            InitializeComponent(presenter);
        }

        private void InitializeComponent(QueryFioSnilsPresenter presenter)
        {
            Controls.Add(new Label
            {
                Text = "Запрос на сверку ФИО и СНИЛС застрахованных лиц организации",
                Location = new Point(20, 20),
                AutoSize = true
            });
            AddButton("Список сотрудников", 20, presenter.NotImplement);
            AddButton("Далее", 240, presenter.SetDocument);
            AddButton("Отмена", 350, presenter.CloseView);
        }

        private void AddButton(string text, int left, Action action)
        {
            // Width depends on position: only the button at left 20 is 200 wide. Moving it changes
            // its size; all buttons sit at y 60 and are 28 high.
            Button button = new Button { Text = text, Location = new Point(left, 60), Size = new Size(left == 20 ? 200 : 100, 28) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
        }
    }
}
