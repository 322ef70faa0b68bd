/*
 * Decides which FSS toolbar commands are enabled, from the selected tree folder and the state of
 * the selected exchange. Both are read from the item locator on every access, under
 * "fss:SelectedNode" and "fss:SelectedDocument", so they follow whatever was last added under
 * those keys. Register ties four commands to the same folder list, each with a predicate on the
 * selected exchange's State.
 */
using DEMO.FSS.Common;
using DEMO.Infrastructure.Module;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FSS
{
    /// <summary>
    /// Включает команды ФСС по выбранной папке и состоянию выбранного обмена; команды, которые
    /// здесь не зарегистрированы, доступны всегда.
    /// </summary>
    public class ToolStripManagerService : AbstractToolStripManagerService
    {
        /// <summary>
        /// Every command below is registered for all nine folders, so only the state predicates
        /// tell the commands apart.
        /// </summary>
        private static readonly string[] Nodes =
        {
            "fssRootNode", "dirtyDocumentExchangesNode", "signedDocumentExchangesNode",
            "processingDocumentExchangesNode", "archiveProcessingDocumentExchangesNode", "doneDocumentExchangesNode",
            "deletedDocumentExchangesNode", "errorDocumentExchangesNode", "failedProcessingItemsNode"
        };

        private IItemLocator _itemLoc;

        public ToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
            : base(itemLoc, comLoc, serLoc)
        {
            _itemLoc = itemLoc;
        }

        protected override string SelectedNode
        {
            get { return _itemLoc.GetItem<string>("fss:SelectedNode"); }
        }

        public IDocumentExchange SelectedDocument
        {
            get { return _itemLoc.GetItem<IDocumentExchange>("fss:SelectedDocument"); }
        }

        /// <summary>
        /// Each predicate checks for null first, so with no exchange selected all four commands are
        /// off.
        /// </summary>
        public override void Register()
        {
            // Удаление в два этапа: черновик в удаленные, затем удаленный насовсем.
            RegistateCommand(Nodes, new[] { "fss:Delete" },
                () => SelectedDocument != null && (SelectedDocument.State == "Черновик" || SelectedDocument.State == "Удален"));
            RegistateCommand(Nodes, new[] { "fss:Signature" },
                () => SelectedDocument != null && SelectedDocument.State == "Черновик");
            RegistateCommand(Nodes, new[] { "fss:Restore" },
                () => SelectedDocument != null && SelectedDocument.State == "Удален");
            // A draft allows both Delete and Signature. A deleted exchange allows Delete and
            // Restore. An error exchange allows only Processing.
            RegistateCommand(Nodes, new[] { "fss:Processing" },
                () => SelectedDocument != null && SelectedDocument.State == "Ошибка");
        }
    }
}
