/*
 * Tab contract that exposes header and state labels plus exchange and history workspaces.
 */
using System.Windows.Forms;
using CompositeUI;

namespace DEMO.FNS.View
{
    public interface ITabDocExSpace
    {
        Label header { get; }

        Label state { get; }

        IWorkspace exchange { get; }
        IWorkspace history { get; }

    }
}
