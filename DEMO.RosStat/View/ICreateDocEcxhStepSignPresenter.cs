/*
 * Presenter contract for the CreateDocExhStepSign view: create, create and sign, create and send,
 * NotImplemented, or close and remove.
 */
namespace DEMO.RosStat.View
{
    public interface ICreateDocEcxhStepSignPresenter
    {
        void SetView(CreateDocExhStepSign view);
        void CreateDocument();
        void CreateAndSignDocument();
        void CreateAndSendDocument();
        void NotImplemented();
        void CloseAndRemove();
    }
}
