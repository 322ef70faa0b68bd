/*
 * Exchange lifecycle states in StateNames and the pack state in StatePackNames; the activities
 * move exchanges into Processing and then into Send.
 */
namespace DEMO.FSS.Constans
{
    public class StateNames
    {
        public const string Create = "Черновик";
        public const string Import = "Импортироован";
        public const string Signed = "Подписан";
        public const string InProcess = "В обработке";
        /// <summary>
        /// The send and receive activities work on this value, not on InProcess.
        /// </summary>
        public const string Processing = "Отправлен/Принят";
        public const string Send = "Завершен";
        public const string Delete = "Удален";
        public const string Error = "Ошибка";
    }

    public class StatePackNames
    {
        public const string Create = "Создан";
    }
}
