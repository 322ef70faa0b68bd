/*
 * Send and Receive hold the same strings as StateExchangeNames.send and receive.
 */
namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Типы транзакций
    /// </summary>
    public class TransactionTypeNames
    {
        public const string Send = "Отправлено";

        public const string Receive = "Получено";
    }
}
