/*
 * View contract exposing a Windows Forms DataGridView through its grid property.
 */
using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    public interface ICreateTerminalI
    {
        DataGridView grid { get; }
    }
}
