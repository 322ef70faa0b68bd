/*
 * Generic presenter contract that binds a view of type T and fetches the report for a document
 * transaction.
 */
using DEMO.RosStat.Common;

namespace DEMO.RosStat.View
{
    public interface IDocumentExchangeViewPresenter<T>
    {
        void SetView(T view);
        void GetReport(IDocumentTransaction transaction);
    }
}
