/*
 * Internal string keys for nodes of the document tree, visible only inside this assembly because
 * the class has no access modifier; every value except one equals its constant's name.
 */
namespace DEMO.FNS.Constans
{
    /// <summary>
    /// Внутренние наименования узлов документов
    /// </summary>
    class TreeViewNodesNames
    {
        public const string documentsRootNode = "documentsRootNode";
        public const string dirtyDocumentsNode = "dirtyDocumentsNode";
        public const string signedDocumentsNode = "signedDocumentsNode";
        public const string outgoingDocumentsNode = "outgoingDocumentsNode";
        /// <summary>
        /// Its value is sentDocumentsNode rather than the constant's name, so any lookup by key
        /// text must use this value, not the identifier spelled out.
        /// </summary>
        public const string sendDocumentsNode = "sentDocumentsNode";
        public const string receivedDocumentsNode = "receivedDocumentsNode";
        public const string answersDocumentsNode = "answersDocumentsNode";
        public const string requirementsDocumentsNode = "requirementsDocumentsNode";
        public const string messagesDocumentsNode = "messagesDocumentsNode";
        public const string sosDocumentsNode = "sosDocumentsNode";
        public const string processingDocumentsNode = "processingDocumentsNode";
        public const string acceptedDocumentsNode = "acceptedDocumentsNode";
        public const string rejectedDocumentsNode = "rejectedDocumentsNode";
        public const string specificationRequaredDocumentsNode = "specificationRequaredDocumentsNode";
        public const string trashDocumentsNode = "trashDocumentsNode";
        public const string IONRootNode = "IONRootNode";
    }
}
