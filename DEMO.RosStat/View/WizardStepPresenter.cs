using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.RosStat.Common;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Base of the presenters of the RosStat wizard steps. A step closes its dialog and tells the
    /// wizard through "RosStat:NextStepMaster" whether to go on to the next step.
    /// </summary>
    public abstract class WizardStepPresenter
    {
        protected IServiceLocator _serLoc;
        protected IItemLocator _itemLoc;

        protected WizardStepPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }

        public void NotImplemented()
        {
            MessageBox.Show("Недоступно в демо версии", "Электронный документооборот", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Hands the files of the exchange on to the sign step and goes on.</summary>
        protected void SetPack(List<IDocumentPack> pack)
        {
            _itemLoc.Add(pack, "RosStat:DocumentPack");
            CloseStep(true);
        }

        /// <summary>Cancels the step: no files are handed on and the wizard stops.</summary>
        protected void Cancel()
        {
            _itemLoc.Remove("RosStat:DocumentPack");
            CloseStep(false);
        }

        protected void CloseStep(bool nextStepMaster)
        {
            _itemLoc.Add(nextStepMaster, "RosStat:NextStepMaster");
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
