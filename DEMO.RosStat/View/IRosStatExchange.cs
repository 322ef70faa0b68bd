/*
 * View contract exposing three radio buttons: StaticReport, BuhReport and Letter.
 */
using System.Windows.Forms;

namespace DEMO.RosStat.View
{
    public interface IRosStatExchange
    {
       RadioButton StaticReport { get; }
       RadioButton BuhReport { get; }
       RadioButton Letter { get; }
    }
}
