/*
 * Generic presenter that receives its view of type T through SetView and takes a transaction in
 * GetReport.
 */
using DEMO.EDO.Common;


namespace DEMO.EDO.View {
    public interface IDocumentExchangeViewPresenter<T>
    {
        void SetView(T view);
        void GetReport(IDocumentTransaction transaction);
    }
}
