/*
 * Command identifiers. Each value is "pfr:" followed by the constant's own name; for example,
 * CreatePFR holds "pfr:CreatePFR". This means a new command can follow the same pattern, and a
 * renamed constant keeps its old string unless the value is edited too.
 */
namespace DEMO.PFR.Constans
{
    public class CommandNames
    {

        public const string CreateReportDoc = "pfr:CreateReportDoc";
        
        public const string CreatePFR = "pfr:CreatePFR";
         
        public const string CreateLetter = "pfr:CreateLetter";
        
        public const string CreateTerminal = "pfr:CreateTerminal";
        
        public const string CreateQueryFioSnils = "pfr:CreateQueryFioSnils";
        
        public const string ImportPFR = "pfr:ImportPFR";
        
        public const string ImportFile = "pfr:ImportFile";
           
        public const string ImportFolder = "pfr:ImportFolder";
        
        public const string Verification = "pfr:Verification";
        
        
        public const string Delete = "pfr:Delete";
        
        
        /// <summary>
        /// This command key is a separate string from the document state StateNames.Processing; the
        /// two do not compare equal.
        /// </summary>
        public const string Processing = "pfr:Processing";
        
        public const string Signature = "pfr:Signature";
        
        public const string SignatureAll = "pfr:SignatureAll";
        
        public const string Reply = "pfr:Reply";

        /// <summary>
        /// The only lowercase member, and its value keeps the same lowercase form.
        /// </summary>
        public const string mail = "pfr:mail";

        public const string SendMail = "pfr:SendMail";

        public const string ReceiveMail = "pfr:ReceiveMail";

        public const string ExchangeMail = "pfr:ExchangeMail";

        public const string ReceiveMailForAllConnect = "pfr:ReceiveMailForAllConnect";

        public const string Restore = "pfr:Restore";
    }
}
