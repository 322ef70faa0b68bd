/*
 * Wizard frame contract that exposes the workspace in which the wizard's steps are shown.
 */
using CompositeUI;

namespace DEMO.PFR.View
{
    public interface ICreateMaster
    {
        IWorkspace contentSpace { get; }
    }
}
