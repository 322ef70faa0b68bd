/*
 * Presenter contract for CreateStepEnd, bound through IViewPresenter, which can close its view.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateStepEndPresenter : IViewPresenter<CreateStepEnd>
    {
        void CloseView();
    }
}
