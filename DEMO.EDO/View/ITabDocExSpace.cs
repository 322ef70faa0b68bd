/*
 * Exposes a CompositeUI workspace along with state and header labels to a presenter.
 */
using System.Windows.Forms;
using CompositeUI;

namespace DEMO.EDO.View {
    public interface ITabDocExSpace
    {
        IWorkspace exchange { get; }
        Label state { get; }
        Label header { get; }
    }
}
