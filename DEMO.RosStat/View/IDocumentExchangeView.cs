/*
 * View contract exposing a Windows Forms DataGridView through its grid property.
 */
using System.Windows.Forms;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.View
{
    public interface IDocumentExchangeView
    {
        DataGridView grid { get; }
    }
}
