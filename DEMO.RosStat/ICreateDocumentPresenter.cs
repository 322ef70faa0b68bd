/*
 * Presenter contract for choosing a Document: list all of them, select one, or close.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;

namespace DEMO.RosStat
{
    public interface ICreateDocumentPresenter
    {
        void Close();
        void Select(Document doc);
        IEnumerable<Document> GetAllDocument();
    }
}
