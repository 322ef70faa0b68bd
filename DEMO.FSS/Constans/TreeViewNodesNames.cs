/*
 * Internal string keys for tree view nodes, one for each group of exchanges and one for failed
 * items.
 */
namespace DEMO.FSS.Constans
{
    /// <summary>
    /// Each value repeats its constant's name exactly.
    /// </summary>
    class TreeViewNodesNames
    {
        public const string fssRootNode = "fssRootNode";
        public const string dirtyDocumentExchangesNode = "dirtyDocumentExchangesNode";
        public const string signedDocumentExchangesNode = "signedDocumentExchangesNode";
        public const string processingDocumentExchangesNode = "processingDocumentExchangesNode";
        public const string archiveProcessingDocumentExchangesNode = "archiveProcessingDocumentExchangesNode";
        public const string doneDocumentExchangesNode = "doneDocumentExchangesNode";
        public const string deletedDocumentExchangesNode = "deletedDocumentExchangesNode";
        public const string errorDocumentExchangesNode = "errorDocumentExchangesNode";
        public const string failedProcessingItemsNode = "failedProcessingItemsNode";
    }
}
