using DEMO.Infrastructure.Module;

namespace DEMO.PFR
{
    /// <summary>Список документов ПФР сверху и подробности выбранного снизу.</summary>
    public class ContentView : ContentViewBase, IContentView
    {
        public ContentView(IViewPresenter<IContentView> presenter)
        {
            presenter.SetView(this);
        }
    }
}
