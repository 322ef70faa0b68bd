namespace DEMO.RosStat.Constans
{
    /// <summary>
    /// send and receive hold the same strings as TransactionTypeNames.Send and Receive, so either
    /// pair matches a processed transaction.
    /// </summary>
    public class StateExchangeNames
    {
        /// <summary>
        /// Отправлен
        /// </summary>
        public const string send = "Отправлено";
        /// <summary>
        /// Получен
        /// </summary>
        public const string receive = "Получено";
        /// <summary>
        /// На отправку
        /// </summary>
        public const string forsend = "К отправке";
        /// <summary>
        /// Ожидание
        /// </summary>
        public const string waiting = "Ожидание";
    }
}
