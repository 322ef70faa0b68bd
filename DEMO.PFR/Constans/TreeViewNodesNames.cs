/*
 * Names of tree view nodes, internal to this assembly. Most values repeat the constant name
 * exactly.
 */
namespace DEMO.PFR.Constans
{
    internal class TreeViewNodesNames
    {
        public const string docsRootNode = "docsRootNode";
     
        public const string docsDirtyNode = "docsDirtyNode";
         
        public const string docsDeletedNode = "docsDeletedNode";
         
        public const string pfrRootNode = "pfrRootNode";
         
        public const string dirtyDocumentExchangesNode = "dirtyDocumentExchangesNode";
          
        public const string signedDocumentExchangesNode = "signedDocumentExchangesNode";
          
        /// <summary>
        /// The value differs from the name: it is "processingDocumentExchangesNode", so search by
        /// that string when tracing this node.
        /// </summary>
        public const string inProcessDocumentExchangesNode = "processingDocumentExchangesNode";
         
        /// <summary>
        /// The value starts lowercase and says "archiveProcessing", not the constant's
        /// "ArchiveProcessed".
        /// </summary>
        public const string ArchiveProcessedDocumentExchangesNode = "archiveProcessingDocumentExchangesNode";
         
        public const string doneDocumentExchangesNode = "doneDocumentExchangesNode";
         
        public const string deletedDocumentExchangesNode = "deletedDocumentExchangesNode";
         
        public const string errorDocumentExchangesNode = "errorDocumentExchangesNode";

        public const string failedProcessingItemsNode = "failedProcessingItemsNode";
    }
}
