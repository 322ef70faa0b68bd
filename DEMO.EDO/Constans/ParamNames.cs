/*
 * Parameter keys with an edo: prefix for the selected node, document and document pack, and for
 * signed documents. The class is internal, so only this assembly can use them.
 */
namespace DEMO.EDO.Constans
{
    class ParamNames
    {
        public const string SelectedNode = "edo:SelectedNode";

        public const string SelectedDocument = "edo:SelectedDocument";

        public const string SelectedDocumentPack = "edo:SelectedDocumentPack";

        public const string SignedDocument = "edo:SignedDocument";

        public const string DocumentPack = "edo:DocumentPack";

        public const string Document = "edo:Document";
    }
}
