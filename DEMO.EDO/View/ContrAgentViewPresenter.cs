using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.EDO.Common;
using DEMO.EDO.DataCreator;
using DEMO.EDO.Repository;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.View
{
    /// <summary>
    /// Partner step of edo:Create, edo:Letter and edo:Import. OK gives the selected partners to the
    /// document under "edo:Document", made here as a new draft of docType if no earlier step made
    /// one. The dialog holds the document while it is open, so Отмена or its × leaves the key unset.
    /// </summary>
    public class ContrAgentViewPresenter : IViewPresenter<ContrAgentView>
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private string _docType;
        private ContrAgentView _view;
        private IDocumentExchange _doc;

        public ContrAgentViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc, string docType)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _docType = docType;
        }

        public void SetView(ContrAgentView view)
        {
            _view = view;
            _doc = _itemLoc.GetItem<IDocumentExchange>("edo:Document");
            _itemLoc.Remove("edo:Document");
            _view.grid.DataSource = _serLoc.GetService<IEDORepositorySearchRepository>().GetSearchAgents();
        }

        public void SetContrAgents()
        {
            List<IContrAgent> pack = new List<IContrAgent>();
            foreach (DataGridViewRow row in _view.grid.SelectedRows)
                pack.Add((IContrAgent)row.DataBoundItem);
            if (pack.Count == 0)
                return;
            IDocumentExchange doc = _doc ?? DocumentCreator.Create(_docType, "1.00");
            doc.DocumentPack = pack;
            _itemLoc.Add(doc, "edo:Document");
            _serLoc.GetService<IShowService>().CloseActive();
        }

        public void CloseView()
        {
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
