/*
 * Command identifiers with an edo: prefix for creating, importing, deleting and restoring
 * documents, searching counterparties, and sending, receiving and exchanging mail. They are
 * compile-time constants, so every assembly using them must be recompiled after a change.
 */
namespace DEMO.EDO.Constans
{
    public class CommandNames
    {
        public const string Create = "edo:Create";

        public const string Letter = "edo:Letter";

        public const string Import = "edo:Import";

        public const string DocExchange = "edo:DocExchange";

        public const string Delete = "edo:Delete";

        public const string Restore = "edo:Restore";

        public const string SearchAgent = "edo:SearchAgent";

        public const string SendMail = "edo:SendMail";

        public const string ReceiveMail = "edo:ReceiveMail";

        public const string ExchangeMail = "edo:ExchangeMail";
    }
}
