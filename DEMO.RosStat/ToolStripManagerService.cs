/*
 * Sets which RosStat toolbar commands are enabled. Register pairs lists of tree node names with
 * command names and a condition on the current selection. The selected node, exchange, draft
 * document and pack are read from the shared item locator under "RosStat:" keys on every property
 * access. Each condition therefore reflects whatever other code stored there last.
 */
using System.Collections;
using System.Windows.Forms;
using DEMO.Infrastructure.Module;
using DEMO.RosStat.Common;
using DEMO.RosStat.View;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using State = DEMO.RosStat.Common.State;

namespace DEMO.RosStat
{
    public class ToolStripManagerService : AbstractToolStripManagerService
    {
        #region Locators
        private IItemLocator _itemLoc;
        private IServiceLocator _serLoc;

        /// <summary>
        /// Null when nothing is stored under this key, because GetItem falls back to default.
        /// </summary>
        protected override string SelectedNode => _itemLoc.GetItem<string>("RosStat:SelectedNode");

        #endregion

        /// <summary>
        /// Null when no exchange is selected; every condition checks for null before reading State.
        /// </summary>
        public IDocumentExchange SelectedDocument =>
            _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");

        public Document SelectedDirtyDocument => _itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument");

        public IDocumentPack SelectedDocumentPack => _itemLoc.GetItem<IDocumentPack>("RosStat:SelectedDocumentPack");

        public ToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
            : base(itemLoc, comLoc, serLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
        }

        #region IActiveController Members
        public override void Register()
        {
            // Delete is enabled when either the selected exchange or the selected draft document
            // is in the Черновик state. The second test still runs when an exchange is selected in
            // some other state. This list includes dirtyDocumentNode but not
            // processingDocumentExchangesNode.
            RegistateCommand(
                new[]
                    {
                        "dirtyDocumentExchangesNode", "doneDocumentExchangesNode",
                        "archiveProcessingDocumentExchangesNode", "deletedDocumentExchangesNode",
                        "errorDocumentExchangesNode", "failedProcessingItemsNode", "fsgsRootNode",
                        "signedDocumentExchangesNode",
                        "dirtyDocumentNode"
                    },
                new[] { "RosStat:Delete" },
                () =>
                (SelectedDocument != null && SelectedDocument.State == State.Черновик) ||
                (SelectedDirtyDocument != null && SelectedDirtyDocument.State == State.Черновик));

            // Signature looks only at the selected exchange and needs the Черновик state. Unlike
            // Delete, its list has processingDocumentExchangesNode and lacks dirtyDocumentNode.
            RegistateCommand(new[]
                                 {
                                     "dirtyDocumentExchangesNode", "doneDocumentExchangesNode",
                                     "archiveProcessingDocumentExchangesNode", "deletedDocumentExchangesNode",
                                     "errorDocumentExchangesNode", "failedProcessingItemsNode", "fsgsRootNode",
                                     "processingDocumentExchangesNode",
                                     "signedDocumentExchangesNode"
                                 }, new[] { "RosStat:Signature" },
                                () => SelectedDocument != null && SelectedDocument.State == State.Черновик);

            // Restore is enabled when either selection is in the Удален state. Its list adds
            // deletedDocumentNode so deleted documents can be restored from that node as well.
            RegistateCommand(new[]
                                 {
                                     "dirtyDocumentExchangesNode", "doneDocumentExchangesNode",
                                     "archiveProcessingDocumentExchangesNode", "deletedDocumentExchangesNode",
                                     "errorDocumentExchangesNode", "failedProcessingItemsNode", "fsgsRootNode",
                                     "processingDocumentExchangesNode",
                                     "signedDocumentExchangesNode", "deletedDocumentNode"
                                 }, new[] { "RosStat:Restore" },
                             () =>
                             (SelectedDocument != null && SelectedDocument.State == State.Удален) ||
                             (SelectedDirtyDocument != null && SelectedDirtyDocument.State == State.Удален));


            // Processing is offered only for a selected exchange in the Ошибка state.
            RegistateCommand(new[]
                    {
                        "dirtyDocumentExchangesNode", "doneDocumentExchangesNode",
                        "archiveProcessingDocumentExchangesNode", "deletedDocumentExchangesNode",
                        "errorDocumentExchangesNode", "failedProcessingItemsNode", "fsgsRootNode",
                        "processingDocumentExchangesNode",
                        "signedDocumentExchangesNode"
                    },
                             new[] { "RosStat:Processing" },
                                () => SelectedDocument != null && SelectedDocument.State == State.Ошибка);

            // DocExchange applies only on dirtyDocumentNode and needs a selected document in the
            // Черновик state.
            RegistateCommand(new[]
                                 {
                                     "dirtyDocumentNode"
                                 }, new[] { "RosStat:DocExchange" },
                                () => SelectedDirtyDocument != null && SelectedDirtyDocument.State == State.Черновик);
        }


        /// <summary>
        /// Counts by walking the sequence to its end, so an infinite or lazily failing sequence
        /// would never return or would throw here.
        /// </summary>
        private int EnumerableCount(IEnumerable enumerator)
        {
            var count = 0;
            foreach (var item in enumerator) count++;
            return count;
        }
        #endregion
    }
}
