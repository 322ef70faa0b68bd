/*
 * Builds the partner picker and hands it to its presenter.
 */
using System.Windows.Forms;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    /// <summary>The added partners; the selected ones receive the document.</summary>
    public class ContrAgentView : GridViewBase
    {
        public ContrAgentView(ContrAgentViewPresenter presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        /// <summary>
        /// MultiSelect lets several partners go into one pack, and the controls exist before
        /// SetView binds the grid.
        /// </summary>
        private void InitializeComponent(ContrAgentViewPresenter presenter)
        {
            grid.MultiSelect = true;
            ViewLayout.ContrAgentColumns(grid);
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("OK", presenter.SetContrAgents);
            Controls.Add(bar);
        }
    }
}
