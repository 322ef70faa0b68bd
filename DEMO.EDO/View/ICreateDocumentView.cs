/*
 * Exposes the grid and OK button so a presenter can read and wire them.
 */
using System.Windows.Forms;

namespace DEMO.EDO.View {
    public interface ICreateDocumentView {
        DataGridView grid { get; }
        Button ok { get; }
    }
}
