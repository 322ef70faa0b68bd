/*
 * Stores exchange documents in an in-memory list and offers one query per workflow state, each
 * selecting the items whose State string equals a fixed literal. Every query walks GetAll in
 * insertion order and copies the matches into a new list, so its result is a snapshot that later
 * Add or Remove calls do not change. A document whose State matches none of the literals is
 * reachable only through GetAll.
 */
using System.Collections.Generic;
using DEMO.FSS.Common;
using DEMO.Utility;

namespace DEMO.FSS.Repository
{
    public class docRepository : IFSSDocumentRepository
    {
        #region Fields
        private List<IDocumentExchange> _Repository;
        #endregion

        #region Constructors
        public docRepository()
        {
            _Repository = new List<IDocumentExchange>();
        }
        #endregion

        #region IRepository<IDocumentExchange> Members
        public void Add(IDocumentExchange item) 
        {
            // Duplicates are allowed; a document added twice is returned twice by GetAll and by
            // whichever state query matches it.
            _Repository.Add(item);
        }

        public void Remove(IDocumentExchange item) 
        {
            // Removes only the first entry equal to item; an item that is not present is ignored
            // without error.
            _Repository.Remove(item);
        }
        #endregion

        #region IStaticRepository<IDocumentExchange> Members

        public IEnumerable<IDocumentExchange> GetAll()
        {
            // Returns the backing list itself, so changing the repository while a caller
            // enumerates this result makes the enumerator throw InvalidOperationException.
            return _Repository;
        }
        #endregion
        public IEnumerable<IDocumentExchange> GetDirtyDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                if (item.State == "Черновик") dirty.Add(item);
            }
            return dirty;
        }
        public IEnumerable<IDocumentExchange> GetSignatureDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                if (item.State == "Подписан") dirty.Add(item);
            }
            return dirty;
        }
        public IEnumerable<IDocumentExchange> GetInProcessDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                // The comparison is exact and case-sensitive, and the literal contains a slash, so
                // a State holding only the text on one side of it is not selected.
                if (item.State == "Отправлен/Принят") 
                    dirty.Add(item);
            }
            return dirty;
        }
        public IEnumerable<IDocumentExchange> GetDoneDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                if (item.State == "Завершен") dirty.Add(item);
            }
            return dirty;
        }
        public IEnumerable<IDocumentExchange> GetDeletedDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                if (item.State == "Удален") dirty.Add(item);
            }
            return dirty;
        }
        public IEnumerable<IDocumentExchange> GetErrorDocument()
        {
            List<IDocumentExchange> dirty = new List<IDocumentExchange>();
            foreach (IDocumentExchange item in GetAll())
            {
                if (item.State == "Ошибка") dirty.Add(item);
            }
            return dirty;
        }
    }
}
