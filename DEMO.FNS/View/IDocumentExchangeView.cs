/*
 * The exchange view exposes one grid, and its presenter, bound through SetView, builds a report
 * for a given transaction.
 */
using System.Windows.Forms;
using DEMO.FNS.Common;


namespace DEMO.FNS.View
{
    public interface IDocumentExchangeView
    {     
        DataGridView grid { get; }
    }

    public interface IDocumentExchangeViewPresenter<T>
    {
        void SetView(T view);  
        void GetReport(IDocumentTransaction transaction);
    }
}
