/*
 * Exposes the import view's grid to whatever holds the view.
 */
using System.Windows.Forms;

namespace DEMO.PFR.View
{
    public interface IImportFakeView
    {
        DataGridView grid { get; }
    }
}
