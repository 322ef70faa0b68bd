/*
 * First wizard page: an explanatory label, a zoomed picture on the left, and a bar whose buttons
 * call CloseView and Nextstep.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View.ION
{
    using Resources = global::FNS.Properties.Resources;

    /// <summary>First step of the ION request wizard: what the wizard does.</summary>
    public class Step_1 : UserControl
    {
        public Step_1(Step_1_Presenter presenter)
        {
            InitializeComponent(presenter);
        }

        private void InitializeComponent(Step_1_Presenter presenter)
        {
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("Далее >", presenter.Nextstep);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Text = "Мастер подготовит запрос на информационное обслуживание налогоплательщика (ИОН-онлайн).\r\n\r\n" +
                       "Нажмите «Далее», чтобы выбрать вид запроса."
            });
            Controls.Add(new PictureBox { Dock = DockStyle.Left, Width = 200, SizeMode = PictureBoxSizeMode.Zoom, Image = Resources.Ion_Step_Wizard_1 });
            Controls.Add(bar);
        }
    }
}
