/*
 * Shows a fixed message that no control-ratio violations were found, with buttons that close and
 * print through the presenter.
 */
using System.Windows.Forms;
using DEMO.FNS.View;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS
{
    /// <summary>Results of the control ratios checked on the VAT declaration.</summary>
    public class Analyse : UserControl, IAnalyse
    {
        public Analyse(IAnalysePresenter<IAnalyse> presenter)
        {
            InitializeComponent(presenter);
        }

        private void InitializeComponent(IAnalysePresenter<IAnalyse> presenter)
        {
            ButtonBar bar = new ButtonBar();
            bar.Add("Закрыть", presenter.CloseView);
            bar.Add("Печать", presenter.NotImplement);
            Controls.Add(ViewParts.Message("Нарушений контрольных соотношений не выявлено."));
            Controls.Add(bar);
        }
    }
}
