/*
 * Repository contract for exchange documents, joining the general and static repository contracts
 * with one query per group of documents.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Repository;
using DEMO.Utility;

namespace DEMO.RosStat.Repository
{
    public interface IRosStatDocumentRepository : IRepository<IDocumentExchange>, IStaticRepository<IDocumentExchange>
    {
        /// <summary>
        /// Each query returns one named group: dirty, signature, in process, done, deleted or
        /// error.
        /// </summary>
        IEnumerable<IDocumentExchange> GetDirtyDocument();
        IEnumerable<IDocumentExchange> GetSignatureDocument();
        IEnumerable<IDocumentExchange> GetInProcessDocument();
        IEnumerable<IDocumentExchange> GetDoneDocument();
        IEnumerable<IDocumentExchange> GetDeletedDocument();
        IEnumerable<IDocumentExchange> GetErrorDocument();
    }
}
