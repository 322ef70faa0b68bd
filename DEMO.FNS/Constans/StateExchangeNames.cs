/*
 * Display texts for exchange states and types; send and waiting are matched against transaction
 * fields when picking transactions.
 */
using System.Windows.Forms;
using DEMO.Utility;

namespace DEMO.FNS.Constans
{
    public class StateExchangeNames
    {
        public const string send = ("Отправлено");
        public const string receive = ("Получено");
        public const string forsend = ("К отправке");
        public const string waiting = ("Ожидание");
    }
}
