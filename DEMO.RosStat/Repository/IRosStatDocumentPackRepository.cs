/*
 * Repository contract for document packs, joining the general and static repository contracts and
 * adding a query for dirty packs.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.Utility;

namespace DEMO.RosStat.Repository
{
    public interface IRosStatDocumentPackRepository : IRepository<IDocumentPack>, IStaticRepository<IDocumentPack>
    {
        IEnumerable<IDocumentPack> GetDirtyDocumentPack();
    }
}
