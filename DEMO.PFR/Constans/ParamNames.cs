/*
 * Parameter keys, internal to this assembly. They share the "pfr:" prefix with CommandNames, and
 * each value repeats its constant's name after the prefix.
 */
namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Параметры для создания обменов и отчетов
    /// </summary>
    internal class ParamNames
    {
        /// <summary>
        /// Параметр текущего выделенного узла
        /// </summary>
        public const string SelectedNode = "pfr:SelectedNode";

        public const string SelectedDocumentInfo = "pfr:SelectedDocumentInfo";

        public const string SelectedDocument = "pfr:SelectedDocument";

        public const string SelectedDocumentPack = "pfr:SelectedDocumentPack";

        public const string SignedDocument = "pfr:SignedDocument";

        public const string DocumentPack = "pfr:DocumentPack";

        public const string Document = "pfr:Document";

        public const string DefaultDocument = "pfr:DefaultDocument";

        public const string NextStepMaster = "pfr:NextStepMaster";

        /// <summary>
        /// ListDocumentPack is a different key from DocumentPack and SelectedDocumentPack, although
        /// all three share the same ending.
        /// </summary>
        public const string ListDocumentPack = "pfr:ListDocumentPack";
    }
}
