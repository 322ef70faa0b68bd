/*
 * Type strings with the same values as StateTransactionNames.send and receive.
 */
namespace DEMO.EDO.Constans
{
    public class TransactionTypeNames
    {
        public const string Send = "Отправлено";

        public const string Receive = "Получено";
    }
}
