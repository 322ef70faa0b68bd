/*
 * Transaction state strings. The send and receive values equal those in TransactionTypeNames, so
 * either set matches.
 */
namespace DEMO.EDO.Constans
{
    public class StateTransactionNames
    {
        public const string send = "Отправлено";
        
        public const string receive = "Получено";

        public const string forsend = "К отправке";

        public const string waiting = "Ожидание";
    }
}
