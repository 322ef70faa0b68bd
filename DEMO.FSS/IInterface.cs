using CompositeUI;

namespace DEMO.FSS
{
    /// <summary>Передает представителю его представление.</summary>
    public interface IViewPresenter<T>
    {
        void SetView(T view);
    }

    /// <summary>Рабочие области списка обменов и сведений о выбранном.</summary>
    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }
}
