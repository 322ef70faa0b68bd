using System.Collections.Generic;
using CompositeUI;

namespace DEMO.Utility
{
    /// <summary>
    /// Workspaces by name. Register overwrites a name silently: views register their spaces again
    /// each time they are built.
    /// </summary>
    public class WorkSpaceLocator : IWorkSpaceLocator
    {
        private readonly Dictionary<string, IWorkspace> _workspaces = new Dictionary<string, IWorkspace>();

        public IWorkspace GetWorkSpace(string name)
        {
            IWorkspace workspace;
            _workspaces.TryGetValue(name, out workspace);
            return workspace;
        }

        public void Register(string name, IWorkspace workspace)
        {
            _workspaces[name] = workspace;
        }
    }
}
