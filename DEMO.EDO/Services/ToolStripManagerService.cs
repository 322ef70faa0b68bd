using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.Infrastructure.Module;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.Services
{
    /// <summary>
    /// Ties the document commands to the folders they apply to and to the state of the selected
    /// document; the other commands stay enabled.
    /// </summary>
    public class ToolStripManagerService : AbstractToolStripManagerService
    {
        private IItemLocator _itemLoc;
        private IServiceLocator _serLoc;

        public ToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
            : base(itemLoc, comLoc, serLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
        }

        public override void Register()
        {
            // Only a draft starts an exchange.
            RegistateCommand("dirtyDocumentsNode", new[] { "edo:DocExchange" },
                () => SelectedDocument != null && SelectedDocument.State == StateNames.Create);

            // A document not in process can be deleted; in the deleted folder, deleting removes it.
            RegistateCommand(
                new[] { "dirtyDocumentsNode", "finishedDocumentExchangesNode", "errorProcessingMessagesNode", "deletedDocumentsNode" },
                new[] { "edo:Delete" },
                () => SelectedDocument != null);

            RegistateCommand("deletedDocumentsNode", new[] { "edo:Restore" },
                () => SelectedDocument != null && SelectedDocument.State == StateNames.Delete);
        }

        public IDocumentExchange SelectedDocument
        {
            get { return _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument"); }
        }

        protected override string SelectedNode
        {
            get { return _itemLoc.GetItem<string>("edo:SelectedNode"); }
        }
    }
}
