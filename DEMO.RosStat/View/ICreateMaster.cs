/*
 * View contract exposing one workspace, contentSpace, in which content is shown.
 */
using CompositeUI;

namespace DEMO.RosStat.View
{
    public interface ICreateMaster
    {
        IWorkspace contentSpace { get; }
    }
}
