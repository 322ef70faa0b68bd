/*
 * Holds the command identifiers as string constants. Every value has the same "fns:" prefix, so
 * other code can use these names instead of repeating the literals.
 */
namespace DEMO.FNS.Constans
{
	/// <summary>
	/// These are const fields, so the compiler copies their values into every assembly that uses
	/// them. Changing a value means those assemblies must be rebuilt too.
	/// </summary>
	public class CommandNames
	{
		public const string SendION = "fns:ION";
		public const string SendDoc = "fns:SendDoc";
		/// <summary>
		/// Both the field name and its value begin with a lowercase "s", unlike SendDoc, so any
		/// text that refers to this command must match that spelling.
		/// </summary>
		public const string sendAllDoc = "fns:sendAllDoc";
		public const string ReportDoc = "fns:ReportDoc";
		public const string ImportTax = "fns:ImportTax";
		public const string TaxTreatment = "fns:TaxTreatment";
		public const string TaxRequest = "fns:TaxRequest";
		public const string DocBundle = "fns:DocBundle";
		public const string XMLReport = "fns:XMLReport";
		public const string TXTReport = "fns:TXTReport";
		public const string AlcoholReport = "fns:AlcoholReport";
		public const string UnformalizedDoc = "fns:UnformalizedDoc";
		public const string ImportTaxRequest = "fns:ImportTaxRequest";
		public const string Delete = "fns:Delete";
		public const string Analys = "fns:Analys";
		public const string View = "fns:View";
		public const string Signature = "fns:Signature";
		public const string SignatureAll = "fns:SignatureAll";
		public const string Encryption = "fns:Encryption";
		public const string EncryptionAll = "fns:EncryptionAll";
		public const string Verification = "fns:Verification";
		public const string mail = "fns:mail";
		public const string SendMail = "fns:SendMail";
		public const string ReceiveMail = "fns:ReceiveMail";
		public const string ExchangeMail = "fns:ExchangeMail";
		public const string DocList = "fns:DocList";
		public const string TechnicalReport = "fns:TechnicalReport";
	}
}
