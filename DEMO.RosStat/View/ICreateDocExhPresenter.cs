/*
 * Presenter contract for CreateDocExch: set the document, close the view, or call NotImplemented.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateDocExhPresenter : IViewPresenter<CreateDocExch>
    {
        void CloseView();
        void SetDocument();
        void NotImplemented();
    }
}
