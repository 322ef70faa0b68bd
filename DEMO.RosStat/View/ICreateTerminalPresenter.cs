/*
 * Presenter contract for CreateTerminal: set the document, close the view, or call NotImplemented.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateTerminalPresenter : IViewPresenter<CreateTerminal>
    {
        void CloseView();
        void SetDocument();
        void NotImplemented();
    }
}
