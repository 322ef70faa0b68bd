/*
 * Display texts for document states; InCrypted has the same text as StateExchangeNames.forsend, so
 * a string comparison cannot tell them apart.
 */
namespace DEMO.FNS.Constans
{
    public class StateNames
    {
        public const string Create = ("Черновик");
        public const string Import = ("Импортироован");
        public const string Signed = ("Подписан");
        public const string InCrypted = ("К отправке");
        public const string Processing = ("Принят");
        public const string Send = ("Завершен");
        public const string Delete = ("Удален");
    }
}
