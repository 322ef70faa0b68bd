// DeclarationViewPresenter and DocumentViewPresenter import this namespace but take nothing from it.
namespace DEMO.FSS.WizardAdd.Services { internal class NamespacePlaceholder { } }
