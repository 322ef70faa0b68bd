/*
 * Exposes a single DataGridView to presenters and hides the rest of the form.
 */
using System.Windows.Forms;

namespace DEMO.EDO.View {
    public interface IDocumentView {
        DataGridView grid { get; }
    }
}
