/*
 * Presenter contract that binds and closes its view, runs selection and records the chosen
 * IDocumentInfo.
 */
using DEMO.FNS.Common;

namespace DEMO.FNS.View
{
    public interface ISelectCreatedDocPresenter <T>
    {
       void SetView(T view);
       void CloseView();
       void SelectDocument();
       void SetSelectedDocument(IDocumentInfo doc);

    }
}
