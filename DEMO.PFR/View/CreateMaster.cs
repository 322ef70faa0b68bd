using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Мастер создания документооборота ПФР: шаги показываются в contentSpace.</summary>
    public class CreateMaster : WizardFrameBase, ICreateMaster
    {
        public CreateMaster(IViewPresenter<ICreateMaster> presenter)
        {
            presenter.SetView(this);
        }
    }
}
