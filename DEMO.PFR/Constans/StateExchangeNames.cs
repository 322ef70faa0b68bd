/*
 * Transaction states. The send and receive values also serve as transaction types in
 * GetTransactionForSend and GetTransactionForReceive.
 */
namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Состояния для транзакций
    /// </summary>
    public class StateExchangeNames
    {
        public const string send = "Отправлено";
        public const string receive = "Получено";
        public const string forsend = "К отправке";
        /// <summary>
        /// Marks transactions that the send and receive steps may still pick up.
        /// </summary>
        public const string waiting = "Ожидание";
    }
}
