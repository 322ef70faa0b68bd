/*
 * Generic presenter contract for a document view: bind the view, choose an image for a document,
 * and react when an exchange document is selected.
 */
using System.Drawing;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.View
{
    public interface IDocumentViewPresenter<T>
    {
        void SetView(T view);
        Image SelectImageToDocument();
        void OnSelectedDocument(IDocumentExchange doc);
    }
}
