/*
 * A view hands itself to its presenter through SetView, as ContentView's constructor does.
 */
namespace DEMO.PFR
{
    public interface IViewPresenter<T>
    {
        void SetView(T view);
    }
}
