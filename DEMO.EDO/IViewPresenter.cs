/*
 * Presenters receive their view through SetView; content views expose two workspaces.
 */
using CompositeUI;

namespace DEMO.EDO
{
    public interface IViewPresenter<T>
    {
        void SetView(T view);
    }

    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }
}
