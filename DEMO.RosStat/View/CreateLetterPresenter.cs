/*
 * Presenter for the letter step: Далее > hands on one unsigned Letter file named after the
 * subject, and Отмена cancels the wizard.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>Second step for a letter: the letter is the one file of the exchange.</summary>
    public class CreateLetterPresenter : WizardStepPresenter, ICreateLetterPresenter
    {
        private CreateLetter _view;

        public CreateLetterPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
        }

        public void SetView(CreateLetter view)
        {
            _view = view;
        }

        public void SetLetter()
        {
            // The file's name is the subject exactly as typed, so an empty subject gives a file
            // with an empty name.
            SetPack(new List<IDocumentPack>
            {
                new DocumentPack(ReportType.Letter, SignedType.UnSigned, _view.subject.Text, StatePackNames.Create)
            });
        }

        public void CloseView()
        {
            Cancel();
        }
    }
}
