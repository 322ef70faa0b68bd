/*
 * Transaction type strings whose texts equal StateExchangeNames.send and receive.
 */
namespace DEMO.RosStat.Constans
{
    public class TransactionTypeNames
    {
        public const string Send = "Отправлено";
        public const string Receive = "Получено";
    }
}
