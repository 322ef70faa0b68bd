/*
 * Internal parameter key strings that share the "RosStat:" prefix with the command names. No key
 * here repeats the text of a command name, so the two sets do not collide.
 */
namespace DEMO.RosStat.Constans
{
    /// <summary>
    /// Имена параметров
    /// </summary>
    internal class ParamNames
    {
        public const string SelectedNode = "RosStat:SelectedNode";
        public const string SelectedDocument = "RosStat:SelectedDocument";
        public const string SelectedDocumentPack = "RosStat:SelectedDocumentPack";
        public const string SignedDocument = "RosStat:SignedDocument";
        public const string DocumentPack = "RosStat:DocumentPack";
        public const string Document = "RosStat:Document";
        public const string DefaultDocument = "RosStat:DefaultDocument";
        public const string NextStepMaster = "RosStat:NextStepMaster";
        public const string SelectedDirtyDocument = "RosStat:SelectedDirtyDocument";
    }
}
