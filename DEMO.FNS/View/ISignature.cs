/*
 * Signature view contract whose only member is a data grid.
 */
using System.Windows.Forms;
using DEMO.FNS.Common;


namespace DEMO.FNS.View
{
    public interface ISignature
    {
        DataGridView grid { get; }
    }
}
