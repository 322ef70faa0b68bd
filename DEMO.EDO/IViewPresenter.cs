using CompositeUI;

namespace DEMO.EDO
{
    public interface IViewPresenter<T>
    {
        void SetView(T IView);
    }

    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }
}
