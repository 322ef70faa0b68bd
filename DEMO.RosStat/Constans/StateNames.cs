namespace DEMO.RosStat.Constans
{
    /// <summary>
    /// Состояния докуменетов
    /// </summary>
    public class StateNames
    {
        /// <summary>
        /// Состояние черновик
        /// </summary>
        public const string Create = "Черновик";
        /// <summary>
        /// Состояние импорта документов из МС
        /// </summary>
        public const string Import = "Импортироован";
        /// <summary>
        /// Состояние подписанных документов
        /// </summary>
        public const string ForSigned = "К подписи";
        /// <summary>
        /// Состояние подписанных документов
        /// </summary>
        public const string Signed = "Подписан";
        /// <summary>
        /// Состояние готовых документов
        /// </summary>
        public const string ForInProcess = "К 'В обработке'";
         /// <summary>
        /// Состояние При отправке сообщений
        /// </summary>
        public const string InProcess = "В обработке";
        /// <summary>
        /// Состояние обработки документов
        /// </summary>
        public const string Processing = "Отправлен/Принят";
        /// <summary>
        /// Состояние принятых документов
        /// </summary>
        public const string Send = "Завершен";
        /// <summary>
        /// Состояние удаленн документ
        /// </summary>
        public const string Delete = "Удален";
        /// <summary>
        /// Состояние ошибочные документы
        /// </summary>
        public const string Error = "Ошибка";
    }
}
