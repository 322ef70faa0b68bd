/*
 * Command identifier strings, each prefixed with "RosStat:". Each value is distinct, which any
 * lookup keyed on these strings needs.
 */
namespace DEMO.RosStat.Constans
{
    /// <summary>
    /// Имена команд
    /// </summary>
    public class CommandNames
    {
        /// <summary>
        /// CreateDoc and CreateDocument are separate identifiers with different text.
        /// </summary>
        public const string CreateDoc = "RosStat:CreateDoc";
        public const string CreateDocument = "RosStat:CreateDocument";
        public const string ExchangeMail = "RosStat:ExchangeMail";
        public const string SendMail = "RosStat:SendMail";
        public const string ReceiveMail = "RosStat:ReceiveMail";
        public const string ReceiveMailForAllConnect = "RosStat:ReceiveMailForAllConnect";
        public const string Signature = "RosStat:Signature";
        public const string SignatureAll = "RosStat:SignatureAll";
        public const string Processing = "RosStat:Processing";
        public const string Delete = "RosStat:Delete";
        public const string Restore = "RosStat:Restore";
        public const string DocExchange = "RosStat:DocExchange";
    }
}
