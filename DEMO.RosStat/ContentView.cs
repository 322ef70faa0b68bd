using DEMO.Infrastructure.Module;

namespace DEMO.RosStat
{
    /// <summary>The exchange list above and the details of the selected exchange below.</summary>
    public class ContentView : ContentViewBase, IContentView
    {
        public ContentView(ContentViewPresenter presenter)
        {
            presenter.SetView(this);
        }
    }
}
