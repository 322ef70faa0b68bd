namespace DEMO.FSS.Constans
{
    /// <summary>
    /// Класс содержит имена параметров
    /// </summary>
    class ParamNames
    {
        /// <summary>
        /// fss:SelectedNode
        /// </summary>
        public const string SelectedNode = "fss:SelectedNode";

        /// <summary>
        /// fss:SelectedDocument
        /// </summary>
        public const string SelectedDocument = "fss:SelectedDocument";

        /// <summary>
        /// fss:SelectedDocumentPack
        /// </summary>
        public const string SelectedDocumentPack = "fss:SelectedDocumentPack";

        /// <summary>
        /// fss:SignedDocument
        /// </summary>
        public const string SignedDocument = "fss:SignedDocument";

        /// <summary>
        /// fss:DocumentPack
        /// </summary>
        public const string DocumentPack = "fss:DocumentPack";

        /// <summary>
        /// fss:Document
        /// </summary>
        public const string Document = "fss:Document";

        /// <summary>
        /// fss:DefaultDocument
        /// </summary>
        public const string DefaultDocument = "fss:DefaultDocument";

        /// <summary>
        /// Only this key has the pfr: prefix, so lookups must use the exact string. The class is
        /// internal, so these keys are visible only inside this assembly.
        /// </summary>
        public const string NextStepMaster = "pfr:NextStepMaster";
    }
}
