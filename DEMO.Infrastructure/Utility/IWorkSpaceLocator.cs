/*
 * Finds CompositeUI workspaces by the name they were registered under.
 */
using CompositeUI;

namespace DEMO.Utility
{
    public interface IWorkSpaceLocator
    {
        IWorkspace GetWorkSpace(string name);
        void Register(string name, IWorkspace workspace);
    }
}
