/*
 * Import presenter contract: bind or close the view, select a document, import it.
 */
using CompositeUI;


namespace DEMO.FNS.View
{
    public interface IImportPresenter<T>
    {
        void SetView(T view);
        void CloseView();

        void ImportDocument();
        void SelectDocument();
    }
}
