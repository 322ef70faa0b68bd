/*
 * Serves IRepositorySearch with five fixed partners, one of them not active, matched by a
 * case-insensitive substring of name and INN.
 */
using System.Collections.Generic;
using DEMO.EDO.Common;
using DEMO.EDO.Constans;

namespace DEMO.EDO.Repository
{
    /// <summary>A fixed catalogue of partners, built in the constructor.</summary>
    public class StaticRepository : IRepositorySearch
    {
        private List<IContrAgent> _agents;

        public StaticRepository()
        {
            // Search keeps this order in its results and does not filter on AgentStatus, so the
            // not-active partner is found too.
            _agents = new List<IContrAgent>
            {
                new ContrAgent("ООО \"Северный ветер\"", "7701000017", "770101001", "1", "office@sever.example", "1027700000017", "Россия", "Москва", ContrAgentStatus.Active),
                new ContrAgent("АО \"Уральские станки\"", "6658000029", "665801001", "2", "info@stanki.example", "1026600000029", "Россия", "Свердловская область", ContrAgentStatus.Active),
                new ContrAgent("ООО \"Торговый дом Южный\"", "2310000031", "231001001", "3", "td@yug.example", "1022300000031", "Россия", "Краснодарский край", ContrAgentStatus.Active),
                new ContrAgent("ИП Смирнов Андрей Петрович", "500100000043", "", "4", "smirnov@mail.example", "304500000000043", "Россия", "Московская область", ContrAgentStatus.Active),
                new ContrAgent("ООО \"Балтийская логистика\"", "7801000055", "780101001", "5", "post@baltlog.example", "1027800000055", "Россия", "Санкт-Петербург", ContrAgentStatus.NotActive)
            };
        }

        /// <summary>The partners whose name or INN contains the text (any case); all for an empty text.</summary>
        public IEnumerable<IContrAgent> Search(string text)
        {
            List<IContrAgent> found = new List<IContrAgent>();
            foreach (IContrAgent agent in _agents)
                if ((agent.Name + " " + agent.INN).ToLower().Contains((text ?? "").Trim().ToLower()))
                    found.Add(agent);
            return found;
        }
    }
}
