/*
 * View contract exposing two workspaces, gridView and tabControl, for hosting content.
 */
using CompositeUI;

namespace DEMO.RosStat
{
    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }
}
