using DEMO.Infrastructure.Module;

namespace DEMO.FSS
{
    /// <summary>Список обменов ФСС (gridView) и сведения о выбранном (tabControl).</summary>
    public class ContentView : ContentViewBase, IContentView
    {
        public ContentView(IViewPresenter<IContentView> presenter)
        {
            presenter.SetView(this);
        }
    }
}
