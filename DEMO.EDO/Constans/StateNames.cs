/*
 * Display strings for an exchange's State. The activities compare State with InProcess and assign
 * InProcess and Send.
 */
namespace DEMO.EDO.Constans
{
    public class StateNames
    {
        public const string Create = "Черновик";

        public const string Import = "Импортироован";

        public const string InProcess = "В обработке";

        public const string Send = "Завершен";

        public const string Delete = "Удален";

        public const string Error = "Ошибка";
    }
}
