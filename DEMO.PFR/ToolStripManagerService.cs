/*
 * Ties PFR toolbar commands to the folder node selected in the tree. Register pairs each node name
 * with the command ids it covers and a condition over the current selection. The selected exchange
 * and pack are read from the item locator on every access, under the keys the document grid writes
 * when its row changes, so a condition sees the latest selection.
 */
using DEMO.Infrastructure.Module;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.PFR
{
    /// <summary>
    /// Enables the PFR commands that need a selection: signing and deleting a draft exchange,
    /// deleting or restoring a deleted one, and the same for the packs of the local folders.
    /// </summary>
    public class ToolStripManagerService : AbstractToolStripManagerService
    {
        private IItemLocator _itemLoc;

        public ToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
            : base(itemLoc, comLoc, serLoc)
        {
            _itemLoc = itemLoc;
        }

        protected override string SelectedNode => _itemLoc.GetItem<string>("pfr:SelectedNode");

        public IDocumentExchange SelectedDocument => _itemLoc.GetItem<IDocumentExchange>("pfr:SelectedDocument");

        public IDocumentPack SelectedDocumentPack => _itemLoc.GetItem<IDocumentPack>("pfr:SelectedDocumentPack");

        public override void Register()
        {
            // A draft exchange qualifies only while its state is still the create state, and a
            // null selection (as after the grid clears) makes the condition false.
            RegistateCommand("dirtyDocumentExchangesNode", new[] { "pfr:Signature", "pfr:Delete" },
                () => SelectedDocument != null && SelectedDocument.State == StateNames.Create);
            RegistateCommand("deletedDocumentExchangesNode", new[] { "pfr:Delete", "pfr:Restore" },
                () => SelectedDocument != null && SelectedDocument.State == StateNames.Delete);
            RegistateCommand("docsDirtyNode", new[] { "pfr:Delete" },
                () => SelectedDocumentPack != null && SelectedDocumentPack.State == StatePackNames.Create);
            RegistateCommand("docsDeletedNode", new[] { "pfr:Delete", "pfr:Restore" },
                () => SelectedDocumentPack != null && SelectedDocumentPack.State == StatePackNames.Delete);
        }
    }
}
