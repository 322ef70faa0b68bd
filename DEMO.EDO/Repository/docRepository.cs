/*
 * Keeps documents in one list, in insertion order, and answers each folder query by filtering that
 * list on one State constant through GetByState.
 */
using System.Collections.Generic;
using DEMO.EDO.Common;
using DEMO.EDO.Constans;

namespace DEMO.EDO.Repository
{
    /// <summary>
    /// In-memory store. Duplicates are allowed; each query copies the documents of one state into
    /// a new list (a grid can bind it).
    /// </summary>
    public class docRepository : IEDODocumentRepository
    {
        private List<IDocumentExchange> _Repository;

        public docRepository()
        {
            _Repository = new List<IDocumentExchange>();
        }

        public void Add(IDocumentExchange item)
        {
            _Repository.Add(item);
        }

        public void Remove(IDocumentExchange item)
        {
            // List.Remove drops only the first equal entry, so a document added twice stays once;
            // removing an absent document changes nothing.
            _Repository.Remove(item);
        }

        public IEnumerable<IDocumentExchange> GetAll()
        {
            // Unlike the state queries, this returns the live list itself, so a caller sees later
            // Adds and Removes.
            return _Repository;
        }

        public IEnumerable<IDocumentExchange> GetDirtyDocument()
        {
            return GetByState(StateNames.Create);
        }

        public IEnumerable<IDocumentExchange> GetInProcessDocument()
        {
            return GetByState(StateNames.InProcess);
        }

        public IEnumerable<IDocumentExchange> GetDoneDocument()
        {
            // The finished folder holds the documents whose State equals StateNames.Send.
            return GetByState(StateNames.Send);
        }

        public IEnumerable<IDocumentExchange> GetDeletedDocument()
        {
            return GetByState(StateNames.Delete);
        }

        public IEnumerable<IDocumentExchange> GetErrorDocument()
        {
            return GetByState(StateNames.Error);
        }

        private List<IDocumentExchange> GetByState(string state)
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();
            // States compare as exact strings. A state that no document has yields an empty list,
            // never null.
            foreach (IDocumentExchange doc in _Repository)
                if (doc.State == state)
                    list.Add(doc);
            return list;
        }
    }
}
