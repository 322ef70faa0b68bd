using System.Windows.Forms;
using CompositeUI;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// View contract with two workspaces, exchange and docx, plus a header label.
    /// </summary>
    public interface ITabDocExSpace
    {
        IWorkspace exchange { get; }
        IWorkspace docx { get; }
        Label header { get; }
    }
}
