/*
 * Keeps two separate lists: the last catalogue result, which SetSearchResult replaces whole, and
 * the added partners, which only grow. Every query hands back a copy, so a grid bound to one
 * shares no list with the repository.
 */
using System.Collections.Generic;
using DEMO.EDO.Common;

namespace DEMO.EDO.Repository
{
    /// <summary>In-memory partners; the queries return new lists.</summary>
    public class RepositorySearch : IEDORepositorySearchRepository
    {
        private List<IContrAgent> _agents = new List<IContrAgent>();
        private List<IContrAgent> _found = new List<IContrAgent>();

        public void Add(IContrAgent agent)
        {
            // List.Contains judges duplicates by the agent's Equals.
            if (!_agents.Contains(agent))
                _agents.Add(agent);
        }

        public void SetSearchResult(IEnumerable<IContrAgent> agents)
        {
            _found = new List<IContrAgent>(agents);
        }

        public IEnumerable<IContrAgent> GetContractingPartiesSearch()
        {
            return new List<IContrAgent>(_found);
        }

        public IEnumerable<IContrAgent> GetSearchAgents()
        {
            return new List<IContrAgent>(_agents);
        }

        public int Count()
        {
            return _agents.Count;
        }
    }
}
