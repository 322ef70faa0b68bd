/*
 * View contract whose only member is a data grid.
 */
using System.Windows.Forms;

namespace  DEMO.FNS.View
{
    public interface ISelectExchangeMailDocument
    {
        DataGridView grid { get; }
    }
}
