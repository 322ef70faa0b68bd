namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Состояния для документов обмена
    /// </summary>
    public class StateNames
    {
        /// <summary>
        /// Черновик
        /// </summary>
        public const string Create = "Черновик";
        
        /// <summary>
        /// Импортирован
        /// </summary>
        public const string Import = "Импортироован";

        /// <summary>
        /// Подписан
        /// </summary>
        public const string Signed = "Подписан";
           
        /// <summary>
        /// В обработке
        /// </summary>
        public const string InProcess = "В обработке";
        
        
        /// <summary>
        /// Set by SendActivity. Only documents in this state have transactions sent or received.
        /// </summary>
        public const string Processing = "Отправлен/Принят";
        
        /// <summary>
        /// Set once a document's last transaction is no longer waiting.
        /// </summary>
        public const string End = "Завершен";
        
        /// <summary>
        /// Удален
        /// </summary>
        public const string Delete = "Удален";

        public const string Error = "Ошибка";
    }
}
