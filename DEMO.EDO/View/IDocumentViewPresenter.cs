/*
 * Generic presenter that receives its view through SetView, returns an Image for a document type
 * string and handles a selected IDocumentExchange.
 */
using System.Drawing;
using DEMO.EDO.Common;

namespace DEMO.EDO.View {
    public interface IDocumentViewPresenter<T>
    {
        void SetView(T view);
        Image SelectImageToDocument(string doctype);
        void OnSelectedDocument(IDocumentExchange doc);
    }
}
