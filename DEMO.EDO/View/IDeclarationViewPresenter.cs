/*
 * Presenter bound to DeclarationView, adding calls to set the document, close the view and show
 * its title.
 */
using DEMO.Utility;

namespace DEMO.EDO.View {
    public interface IDeclarationViewPresenter : IViewPresenter<DeclarationView> {
        void SetDocument();
        void CloseView();
        void ShowTitle();
    }
}
