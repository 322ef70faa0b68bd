/*
 * Transaction type texts, identical in value to StateExchangeNames.send and receive.
 */
namespace DEMO.FNS.Constans
{
    /// <summary>
    /// типы трназакции
    /// </summary>
    public class TransactionTypeNames
    {
        public const string Send = "Отправлено";
        public const string Receive = "Получено";
    }
}
