/*
 * Request page with a full-size web browser and a button bar. Cancel closes the parent form,
 * create calls SetDoc, and the presenter gets the view after setup.
 */
using System.Windows.Forms;
using DEMO.FNS.View;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS
{
    /// <summary>The taxpayer's request page; "Создать" makes the request document.</summary>
    public class ZaprosNP : UserControl, IZaprosNP
    {
        public ZaprosNP(ZaprosNPPresenter presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public WebBrowser webBrowser { get; set; }

        private void InitializeComponent(ZaprosNPPresenter presenter)
        {
            webBrowser = new WebBrowser { Dock = DockStyle.Fill };
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", () => ParentForm.Close());
            bar.Add("Создать", presenter.SetDoc);
            Controls.Add(webBrowser);
            Controls.Add(bar);
        }
    }
}
