/*
 * Message direction texts, equal to the send and receive values of StateExchangeNames.
 */
namespace DEMO.FSS.Constans
{
    public class TransactionTypeNames
    {
        public const string Send = "Отправлено";
        public const string Receive = "Получено";
    }
}
