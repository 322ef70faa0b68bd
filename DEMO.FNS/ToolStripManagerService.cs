/*
 * Binds toolbar commands to tree nodes. Register passes the base class each set of node names, the
 * command names and a predicate. The predicates read the current selection through the item
 * locator under fixed keys, so their result follows whatever is stored there at the moment they
 * run.
 */
namespace DEMO.FNS
{
    using System.Collections;

    using Common;
    using Infrastructure.Module;
    using Utility;
    using Utility.Services;

    public class ToolStripManagerService : AbstractToolStripManagerService
    {        
        #region Private Fields
        /// <summary>
        /// The same item locator also goes to the base class; this copy is used only by the two
        /// selection properties.
        /// </summary>
        IItemLocator _itemLoc;
        IServiceLocator _serLoc;
       
        #endregion
        #region Constructors

        public ToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
            : base(itemLoc, comLoc, serLoc)
        {
            _itemLoc = itemLoc;
            _serLoc = serLoc;
        }
        #endregion
       
        #region Overrides

        public override void Register()
        {
            // Analysis is tied to every document node listed here and needs only a selected
            // document.
            base.RegistateCommand(
                new string[] { 
                    "acceptedDocumentsNode",
                    "answersDocumentsNode",
                    "dirtyDocumentsNode",
                    "documentsRootNode",
                    "messagesDocumentsNode",
                    "outgoingDocumentsNode",
                    "processingDocumentsNode",
                    "receivedDocumentsNode",
                    "rejectedDocumentsNode",
                    "requirementsDocumentsNode",
                    "sentDocumentsNode",
                    "signedDocumentsNode",
                    "sosDocumentsNode",
                    "specificationRequaredDocumentsNode",
                    "trashDocumentsNode"}, 
                new string[] { "fns:Analys" },
                () => { return  this.SelectedDocument != null; });

             // The view command is tied to the same nodes as analysis, but its predicate always
             // returns false whatever is selected.
             base.RegistateCommand(
                new string[] { 
                    "acceptedDocumentsNode",
                    "answersDocumentsNode",
                    "dirtyDocumentsNode",
                    "documentsRootNode",
                    "messagesDocumentsNode",
                    "outgoingDocumentsNode",
                    "processingDocumentsNode",
                    "receivedDocumentsNode",
                    "rejectedDocumentsNode",
                    "requirementsDocumentsNode",
                    "sentDocumentsNode",
                    "signedDocumentsNode",
                    "sosDocumentsNode",
                    "specificationRequaredDocumentsNode",
                    "trashDocumentsNode"}, 
                new string[] { "fns:View" },
                () => { return false; });

            // Encryption is offered on the draft and signed nodes, but its predicate holds only
            // when the selected document's State is exactly "Подписан". A document in any other
            // state, including one under the draft node, does not qualify.
            base.RegistateCommand(
                new string[] { "dirtyDocumentsNode", "signedDocumentsNode" },
                new string[] { "fns:Encryption" },
                () => { return this.SelectedDocument != null && this.SelectedDocument.State == "Подписан"; });

            // Sending needs a selected document; the handler runs the stages its state still needs.
            base.RegistateCommand(
              new string[] { "signedDocumentsNode", "dirtyDocumentsNode", "outgoingDocumentsNode" },
              new string[] { "fns:SendDoc" },
              () => { return this.SelectedDocument != null; });

            // Signature uses the overload that takes one node name, so it is tied only to the
            // draft node.
            base.RegistateCommand(
                "dirtyDocumentsNode",
                new string[] { "fns:Signature" },
                () => { return this.SelectedDocument != null; });

            // Verification adds the sent, processing and accepted nodes to the three earlier-stage
            // nodes and needs only a selection.
            base.RegistateCommand(
                new string[] 
                { 
                    "dirtyDocumentsNode", 
                    "signedDocumentsNode",
                    "outgoingDocumentsNode",
                    "sentDocumentsNode", 
                    "processingDocumentsNode",
                    "acceptedDocumentsNode"
                },
                new string[] { "fns:Verification" },
                () => { return this.SelectedDocument != null; });

            // Delete is tied to the trash node as well as the three earlier-stage nodes and needs
            // only a selection.
            base.RegistateCommand(
                new string[] { "dirtyDocumentsNode", "signedDocumentsNode", "outgoingDocumentsNode", "trashDocumentsNode"},
                new string[] { "fns:Delete" },
                () => { return this.SelectedDocument != null; });

            // The ION command's predicate is always true, so no selection is needed.
            base.RegistateCommand(
                new string[] { "IONRootNode" },
                new string[] { "fns:ION" },
                () => { return true; });
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns null when nothing is stored under the key, and throws InvalidCastException if
        /// the stored object is not an IDocument.
        /// </summary>
        public IDocument SelectedDocument
        {
            get { return _itemLoc.GetItem<IDocument>("fns:SelectedDocument"); }
        }
       
        /// <summary>
        /// Gives the base class the string stored under "fns:SelectedNode", or null when none is
        /// stored.
        /// </summary>
        protected override string SelectedNode
        {
            get { return _itemLoc.GetItem<string>("fns:SelectedNode"); }
        }
        int EnumerableCount(IEnumerable enumerator)
        {
            int counter = 0;
            foreach (var item in enumerator)
                counter++;

            return counter;
        }
        #endregion
    }
}
