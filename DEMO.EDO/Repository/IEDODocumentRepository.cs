using System.Collections.Generic;
using DEMO.EDO.Common;
using DEMO.Utility;

namespace DEMO.EDO.Repository
{
    /// <summary>The documents of the module; each query returns a new list of one state.</summary>
    public interface IEDODocumentRepository : IRepository<IDocumentExchange>, IStaticRepository<IDocumentExchange>
    {
        IEnumerable<IDocumentExchange> GetDirtyDocument();
        IEnumerable<IDocumentExchange> GetInProcessDocument();
        IEnumerable<IDocumentExchange> GetDoneDocument();
        IEnumerable<IDocumentExchange> GetDeletedDocument();
        IEnumerable<IDocumentExchange> GetErrorDocument();
    }
}
