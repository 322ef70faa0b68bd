using DEMO.Infrastructure.Module;

namespace DEMO.EDO
{
    /// <summary>The document list above and the details of the selected document below.</summary>
    public class ContentView : ContentViewBase, IContentView
    {
        public ContentView(ContentViewPresenter presenter)
        {
            presenter.SetView(this);
        }
    }
}
