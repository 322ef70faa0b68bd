/*
 * Transaction state texts; send and receive equal the TransactionTypeNames texts, and waiting is
 * the text the transaction helpers match.
 */
namespace DEMO.FSS.Constans
{
    public class StateExchangeNames
    {
        public const string send = "Отправлено";
        public const string receive = "Получено";
        public const string forsend = "К отправке";
        public const string waiting = "Ожидание";
    }
}
