/*
 * Generic presenter contract whose single member attaches a view of type T.
 */
namespace DEMO.FNS.View
{
    public interface IHistoryPresenter <T>
    {
        void SetView(T view);
    }
}
