namespace DEMO.FSS.Constans
{
    /// <summary>
    /// Класс, содержащий имена команд приложения
    /// </summary>
    public class CommandNames
    {
        /// <summary>
        /// Command "создать запрос на отчет"
        /// </summary>
        public const string CreateDoc = "fss:CreateDoc";

        /// <summary>
        /// Command "импорт"
        /// </summary>
        public const string ImportFSS = "fss:ImportFSS";
        
        /// <summary>
        /// Command "обмен почтой"
        /// </summary>
        public const string ExchangeMail = "fss:ExchangeMail";

        /// <summary>
        /// Command "отправить пачку"
        /// </summary>
        public const string SendMail = "fss:SendMail";

        /// <summary>
        /// Command "получить пачку"
        /// </summary>
        public const string ReceiveMail = "fss:ReceiveMail";

        /// <summary>
        /// Command "получить пачку со всех соединений"
        /// </summary>
        public const string ReceiveMailForAllConnect = "fss:ReceiveMailForAllConnect";

        /// <summary>
        /// Command "Подписать"
        /// </summary>
        public const string Signature = "fss:Signature";

        /// <summary>
        /// Command "Подписать все"
        /// </summary>
        public const string SignatureAll = "fss:SignatureAll";

        /// <summary>
        /// Command "Обработка"
        /// </summary>
        public const string Processing = "fss:Processing";
        
        /// <summary>
        /// Command "Удалить"
        /// </summary>
        public const string Delete = "fss:Delete";

        /// <summary>
        /// Command "Вернуть из удаленных"
        /// </summary>
        public const string Restore = "fss:Restore";
    }
}
