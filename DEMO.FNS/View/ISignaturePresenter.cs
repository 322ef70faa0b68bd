/*
 * Presenter contract that binds and closes a view of type T and signs a document.
 */
namespace DEMO.FNS.View
{
    public interface ISignaturePresenter <T>
    {
        void SetView(T view);
        void CloseView();
        void SignedDocument();
    }
}
