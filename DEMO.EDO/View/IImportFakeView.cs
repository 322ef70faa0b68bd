/*
 * Exposes a grid, a text box and a combo box to a presenter.
 */
using System.Windows.Forms;

namespace DEMO.EDO.View {
    public interface IImportFakeView {
        DataGridView grid { get; }
        TextBox txt { get; }
        ComboBox cbbx { get; }
    }
}
