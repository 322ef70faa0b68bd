/*
 * Internal tree node key strings, each equal to its own field name. Renaming a field does not
 * change its key text. Because these are const, their values are copied into the code that uses
 * them when that code is compiled.
 */
namespace DEMO.RosStat.Constans
{
    internal class TreeViewNodesNames
    {
        public const string fsgsRootNode = "fsgsRootNode";
        public const string fsgsRootDocumentNode = "fsgsRootDocumentNode";
        public const string dirtyDocumentNode = "dirtyDocumentNode";
        public const string deletedDocumentNode = "deletedDocumentNode";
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
