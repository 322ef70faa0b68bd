/*
 * The content view's two workspaces: the document list and the details.
 */
using CompositeUI;

namespace DEMO.PFR
{
    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }
}
