/*
 * Storage for document packs that adds two queries to the generic and static repository contracts:
 * one for dirty packs, one for deleted packs.
 */
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.Utility;

namespace DEMO.PFR.Repository
{
    public interface IPFRDocumentPackRepository : IRepository<IDocumentPack>, IStaticRepository<IDocumentPack>
    {
        IEnumerable<IDocumentPack> GetDirtyDocumentPack();
        IEnumerable<IDocumentPack> GetDeletedDocumentPack();
    }
}
