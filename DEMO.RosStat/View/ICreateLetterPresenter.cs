/*
 * Presenter contract for CreateLetter: set the letter, close the view, or call NotImplemented.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateLetterPresenter : IViewPresenter<CreateLetter>
    {
        void NotImplemented();
        void CloseView();
        void SetLetter();
    }
}
