using DEMO.Infrastructure.Module;

namespace DEMO.FNS
{
    /// <summary>The documents of the folder above, the details of the selected one below.</summary>
    public class ContentView : ContentViewBase, IContentView
    {
        public ContentView(ContentViewPresenter presenter)
        {
            presenter.SetView(this);
        }
    }
}
