/*
 * Storage for document exchanges that adds to the generic and static repository contracts six
 * queries. Each returns one group of exchanges, named dirty, signature, in process, done, deleted
 * or error.
 */
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.Utility;

namespace DEMO.PFR.Repository
{
    public interface IPFRDocumentRepository : IRepository<IDocumentExchange>, IStaticRepository<IDocumentExchange>
    {
        IEnumerable<IDocumentExchange> GetDirtyDocument();
        IEnumerable<IDocumentExchange> GetSignatureDocument();
        IEnumerable<IDocumentExchange> GetInProcessDocument();
        IEnumerable<IDocumentExchange> GetDoneDocument();
        IEnumerable<IDocumentExchange> GetDeletedDocument();
        IEnumerable<IDocumentExchange> GetErrorDocument();
    }
}
