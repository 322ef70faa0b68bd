/*
 * Presenter contract for CreateTerminalI: set or add a document, close the view, or call
 * NotImplemented.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateTerminalIPresenter : IViewPresenter<CreateTerminalI>
    {
        void CloseView();
        void SetDocument();
        void AddDocument();
        void NotImplemented();
    }
}
