/*
 * Presenter contract for the CreateStepSign view: create, create and sign, create and send,
 * NotImplemented, or close and remove.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateStepSignPresenter
    {
        void SetView(CreateStepSign view);
        void CreateDocument();
        void CreateAndSignDocument();
        void CreateAndSendDocument();
        void NotImplemented();
        void CloseAndRemove();
    }
}
