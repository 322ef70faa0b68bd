/*
 * A partner; the partner grids bind six of these members by name, and the catalogue search matches
 * on Name and INN.
 */
namespace DEMO.EDO.Common
{
    public interface IContrAgent
    {
        string Name { get; set; }
        string INN { get; set; }
        string KPP { get; set; }
        string ID { get; set; }
        string Email { get; set; }
        string OGRN { get; set; }
        string Country { get; set; }
        string Region { get; set; }
        string AgentStatus { get; set; }
    }
}
