/*
 * DocumentView reports each selection as a pack and an exchange, where one or both are null, and
 * asks for the exchange's picture.
 */
using System.Drawing;
using DEMO.PFR.Common;

namespace DEMO.PFR.View
{
    public interface IDocumentViewPresenter<T>
    {
        void SetView(T view);
        Image SelectImageToDocument();
        void OnSelectedDocument(IDocumentExchange doc);
        void OnSelectedDocumentPack(IDocumentPack pack);
    }
}
