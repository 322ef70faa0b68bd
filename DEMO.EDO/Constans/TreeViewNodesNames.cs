/*
 * Node keys for a tree view, each constant's value equal to its own identifier. The class is
 * internal, so only this assembly can refer to them. The keys cover counterparty nodes, such as
 * search and favourites, and document nodes grouped by processing stage, including drafts, input,
 * signature, finished, renounced, error and deleted.
 */
namespace DEMO.EDO.Constans
{
    class TreeViewNodesNames
    {
        /// <summary>
        /// Keep each value matched to its identifier when renaming, because nothing here enforces
        /// that.
        /// </summary>
        public const string contractingPartiesNode = "contractingPartiesNode";
        
        public const string contractingPartiesSearch = "contractingPartiesSearch";
        
        public const string favoritesCounterparties = "favoritesCounterparties";

        public const string dirtyDocumentsNode = "dirtyDocumentsNode";

        public const string dirtyDocumentsExchangesNode = "dirtyDocumentsExchangesNode";

        public const string refinementDocumentExchangesNode = "refinementDocumentExchangesNode";

        public const string inputDocumentExchangesNode = "inputDocumentExchangesNode";

        public const string signatureDocumentsExchangesNode = "signatureDocumentsExchangesNode";

        public const string finishedDocumentExchangesNode = "finishedDocumentExchangesNode";

        public const string renouncedDocumentsNode = "renouncedDocumentsNode";

        public const string errorProcessingMessagesNode = "errorProcessingMessagesNode";

        public const string deletedDocumentsNode = "deletedDocumentsNode";
    }
}
