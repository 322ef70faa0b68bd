/*
 * Pack state strings; Create is the state for a newly made pack.
 */
namespace DEMO.RosStat.Constans
{
    public class StatePackNames
    {
        public const string Create = "Создан";
    }
}
