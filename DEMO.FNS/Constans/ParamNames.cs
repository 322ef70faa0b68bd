/*
 * Holds the "fns:"-prefixed keys for parameters such as the selected node and document. The class
 * is internal, so only this assembly can use them.
 */
namespace DEMO.FNS.Constans
{
	internal class ParamNames
	{
		public const string SelectedNode = "fns:SelectedNode";
		
		public const string SelectedDocumentInfo = "fns:SelectedDocumentInfo";
		
		public const string SelectedDocument = "fns:SelectedDocument";
		
		public const string SignedDocument = "fns:SignedDocument";
		public const string NextStepMaster = "fns:NextStepMaster";
		
		public const string IonDocType = "fns:IonDocType";
	}
}
