namespace DEMO.RosStat.Common
{
    /// <summary>
    /// States the tool strip compares a selection with; the same strings as StateNames.
    /// </summary>
    public class State
    {
        public const string Черновик = "Черновик";
        public const string Удален = "Удален";
        public const string Ошибка = "Ошибка";
    }
}
