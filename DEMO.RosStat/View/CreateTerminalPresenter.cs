/*
 * Presenter for the statistical-report step: Далее > hands on one unsigned StaticReport file named
 * by the view's file field, and Отмена cancels the wizard.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Second step for a statistical report: the report file is the one file of the exchange.</summary>
    public class CreateTerminalPresenter : WizardStepPresenter, ICreateTerminalPresenter
    {
        private CreateTerminal _view;

        public CreateTerminalPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
        }

        public void SetView(CreateTerminal view)
        {
            _view = view;
        }

        public void SetDocument()
        {
            // The name is taken as typed, so with the untouched field it is report.xml, and with
            // an empty field it is empty.
            SetPack(new List<IDocumentPack>
            {
                new DocumentPack(ReportType.StaticReport, SignedType.UnSigned, _view.file.Text, StatePackNames.Create)
            });
        }

        public void CloseView()
        {
            Cancel();
        }
    }
}
