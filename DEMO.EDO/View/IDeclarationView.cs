/*
 * Exposes a picture box, a panel and a toolbar button to a presenter.
 */
using System.Windows.Forms;
namespace DEMO.EDO.View {
    public interface IDeclarationView {
        PictureBox pictureBox { get; }
        Panel panelRazdelov { get; }
        ToolStripButton AddFiles { get; }
    }
}
