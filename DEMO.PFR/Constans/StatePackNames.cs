namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Состояния для пакетов
    /// </summary>
    public class StatePackNames
    {
        public const string Create = "Создан";           
        
        /// <summary>
        /// Same text as StateNames.Delete, so the two compare equal.
        /// </summary>
        public const string Delete = "Удален";
    }
}
