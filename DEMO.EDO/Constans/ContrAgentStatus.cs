/*
 * Display strings for an active or an inactive counterparty.
 */
namespace DEMO.EDO.Constans
{
    public class ContrAgentStatus
    {
        public const string Active = "Активный контрагент";

        public const string NotActive = "Неактивный контрагент";
    }
}
