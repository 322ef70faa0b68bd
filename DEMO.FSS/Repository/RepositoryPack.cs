/*
 * Keeps document packs in an in-memory list in insertion order and selects packs by their State
 * string; GetDirtyDocumentPack copies matches into a new list, so its result stays fixed after
 * later Add or Remove calls.
 */
using System.Collections.Generic;
using DEMO.Utility;
using DEMO.FSS.Common;
using DEMO.Resources;

namespace DEMO.FSS.Repository
{
    public class RepositoryPack:IFSSDocumentPackRepository
    {
        #region Fields
        private List<IDocumentPack> _RepositoryPack;
        #endregion

        #region Constructors
        public RepositoryPack()
        {
            _RepositoryPack = new List<IDocumentPack>();
        }
        #endregion

        #region IRepository<IDocumentPack> Members
        public void Add(IDocumentPack item) 
        {
            _RepositoryPack.Add(item);
        }

        public void Remove(IDocumentPack item) 
        {
            _RepositoryPack.Remove(item);
        }
        #endregion
        #region IStaticRepository<IDocumentPack> Members

        public IEnumerable<IDocumentPack> GetAll()
        {
            // Returns the backing list itself, so calling Add or Remove while a caller still
            // enumerates it makes the enumerator throw InvalidOperationException.
            return _RepositoryPack;
        }
        public IEnumerable<IDocumentPack> GetDirtyDocumentPack()
        {
            List<IDocumentPack> dirty = new List<IDocumentPack>();
            foreach (IDocumentPack item in GetAll())
            {
                if (item.State == "Создан") dirty.Add(item);
            }
            return dirty;
        }
        #endregion
    }
}
