/*
 * Import form contract that exposes its buttons, text boxes and an error label, so a presenter can
 * wire handlers and read the fields.
 */
using System.Windows.Forms;

namespace DEMO.FNS.View
{
    public interface IImport
    {       
        Button Select { get; }

        Button btnImport { get; }

        Button Cancel { get; }

        TextBox Name { get; }

        TextBox newDocument { get; }

        TextBox Id { get; }
        TextBox File { get; }

        TextBox Description { get; }
        Label Error { get; }
    }
}
