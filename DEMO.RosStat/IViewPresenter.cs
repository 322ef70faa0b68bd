/*
 * Generic contract by which a presenter is handed the view of type T that it drives.
 */
namespace DEMO.RosStat
{
    public interface IViewPresenter<T>
    {
        void SetView(T view);
    }
}
