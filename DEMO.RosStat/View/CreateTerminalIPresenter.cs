using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Second step for an accounting report: files are added to the list, then every row of the
    /// list is handed on as the files of the exchange.
    /// </summary>
    public class CreateTerminalIPresenter : WizardStepPresenter, ICreateTerminalIPresenter
    {
        private CreateTerminalI _view;
        private List<IDocumentPack> _docPackList = new List<IDocumentPack>();

        public CreateTerminalIPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
            : base(serLoc, itemLoc)
        {
        }

        public void SetView(CreateTerminalI view)
        {
            _view = view;
        }

        public void AddDocument()
        {
            _docPackList.Add(new DocumentPack(ReportType.BuhReport, SignedType.UnSigned,
                string.Format("buh_report_{0}.xml", _docPackList.Count + 1), StatePackNames.Create));
            _view.grid.DataSource = null;
            _view.grid.DataSource = _docPackList;
        }

        public void SetDocument()
        {
            List<IDocumentPack> selList = new List<IDocumentPack>();
            foreach (DataGridViewRow row in _view.grid.Rows)
                selList.Add(row.DataBoundItem as IDocumentPack);
            SetPack(selList);
        }

        public void CloseView()
        {
            Cancel();
        }
    }
}
