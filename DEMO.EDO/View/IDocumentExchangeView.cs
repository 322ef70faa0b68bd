/*
 * Exposes only a grid, so presenters never reach other controls on the form.
 */
using System.Windows.Forms;

namespace DEMO.EDO.View {
    public interface IDocumentExchangeView {
        DataGridView grid { get; }
    }
}
