using System.Windows.Forms;

namespace DEMO.FNS.View
{
    /// <summary>Shown in place of the documents when the ION folder is selected.</summary>
    public class InfoView : UserControl
    {
        public InfoView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Controls.Add(ViewParts.Message("ИОН-онлайн: информационное обслуживание налогоплательщиков.\r\n" +
                "Чтобы подготовить запрос, выберите «Документ» → «Создать» → «Запрос ИОН-онлайн»."));
        }
    }
}
