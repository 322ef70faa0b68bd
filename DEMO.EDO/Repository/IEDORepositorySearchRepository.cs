using System.Collections.Generic;
using DEMO.EDO.Common;

namespace DEMO.EDO.Repository
{
    /// <summary>The partners of the module: the last search result and the partners added from it.</summary>
    public interface IEDORepositorySearchRepository
    {
        void Add(IContrAgent agent);
        void SetSearchResult(IEnumerable<IContrAgent> agents);
        IEnumerable<IContrAgent> GetContractingPartiesSearch();
        IEnumerable<IContrAgent> GetSearchAgents();
        int Count();
    }
}
