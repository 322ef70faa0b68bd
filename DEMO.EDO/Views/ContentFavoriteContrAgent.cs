/*
 * Binds the partner columns first, then lets the presenter fill the grid.
 */
using DEMO.EDO.View;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.Views
{
    /// <summary>The partners added from the catalogue.</summary>
    public class ContentFavoriteContrAgent : GridViewBase
    {
        public ContentFavoriteContrAgent(ContentFavoriteContrAgentPresenter presenter)
        {
            ViewLayout.ContrAgentColumns(grid);
            presenter.SetView(this);
        }
    }
}
