/*
 * Declares the repository contracts for FSS exchanges and document packs. Each inherits the
 * members of IRepository and IStaticRepository and adds queries that return a subset of its items.
 */
using System.Collections.Generic;
using DEMO.FSS.Common;
using DEMO.Utility;

namespace DEMO.FSS.Repository
{
    /// <summary>Обмены ФСС и их выборки по состоянию.</summary>
    public interface IFSSDocumentRepository : IRepository<IDocumentExchange>, IStaticRepository<IDocumentExchange>
    {
        /// <summary>
        /// Each of the six queries returns a sequence of exchanges; which exchanges fall into each
        /// subset is left to the implementation.
        /// </summary>
        IEnumerable<IDocumentExchange> GetDirtyDocument();
        IEnumerable<IDocumentExchange> GetSignatureDocument();
        IEnumerable<IDocumentExchange> GetInProcessDocument();
        IEnumerable<IDocumentExchange> GetDoneDocument();
        IEnumerable<IDocumentExchange> GetDeletedDocument();
        IEnumerable<IDocumentExchange> GetErrorDocument();
    }

    /// <summary>Пакеты документов ФСС.</summary>
    public interface IFSSDocumentPackRepository : IRepository<IDocumentPack>, IStaticRepository<IDocumentPack>
    {
        IEnumerable<IDocumentPack> GetDirtyDocumentPack();
    }
}
