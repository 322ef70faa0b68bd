using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Last step of a wizard that makes an exchange: create it, create and sign it, or create and
    /// send it; or cancel.
    /// </summary>
    public class SignStepViewBase : UserControl
    {
        protected SignStepViewBase(Action create, Action createAndSign, Action createAndSend, Action cancel)
        {
            InitializeComponent(create, createAndSign, createAndSend, cancel);
        }

        private void InitializeComponent(Action create, Action createAndSign, Action createAndSend, Action cancel)
        {
            Controls.Add(new Label { Text = "Выберите действие с документом:", Location = new Point(20, 20), AutoSize = true });
            AddButton("Создать", 50, create);
            AddButton("Создать и подписать", 90, createAndSign);
            AddButton("Создать и отправить", 130, createAndSend);
            AddButton("Отмена", 190, cancel);
        }

        private void AddButton(string text, int top, Action action)
        {
            Button button = new Button { Text = text, Location = new Point(20, top), Size = new Size(200, 30) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
        }
    }
}
