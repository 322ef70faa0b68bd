/*
 * Presenter contract for CreateDocExchStepEnd, bound through IViewPresenter, which can close its
 * view.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateDocExchStepEndPresenter : IViewPresenter<CreateDocExchStepEnd>
    {
        void CloseView();
    }
}
