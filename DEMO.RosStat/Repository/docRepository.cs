/*
 * Keeps exchange documents in an in-memory list and answers state queries over it. Add and Remove
 * change the list. GetAll returns the list itself, while each other getter builds a new list of
 * the documents whose State equals one StateNames value. Because the activities change State in
 * place, a document moves between these results without being re-added, and each result is a
 * snapshot taken at call time.
 */
using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.RosStat.Constans;
using DEMO.Utility;

namespace DEMO.RosStat.Repository
{
    public class docRepository : IRosStatDocumentRepository
    {
        #region Constructor

        public docRepository()
        {
            _Repository = new List<IDocumentExchange>();
        }
        #endregion

        #region Variables

        private List<IDocumentExchange> _Repository;

        #endregion

        #region IRepository<IDocumentExchange>,IStaticRepository<IDocumentExchange> Members

        public void Add(IDocumentExchange item)
        {
            // Duplicates are allowed; the same document added twice appears twice in every query.
            _Repository.Add(item);
        }

        public void Remove(IDocumentExchange item)
        {
            // Removes only the first matching entry, found by Equals; a missing item is ignored.
            _Repository.Remove(item);
        }

        public IEnumerable<IDocumentExchange> GetAll()
        {
            // Returns the live list, not a copy: callers see later adds and removes, and changing
            // the repository while enumerating this result throws.
            return _Repository;
        }

        /// <summary>
        /// Picks the Create state; for example, documents in states Create, Signed, Create give
        /// two.
        /// </summary>
        public IEnumerable<IDocumentExchange> GetDirtyDocument()
        {
            List<IDocumentExchange> dirtyDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Create)
                    dirtyDoc.Add(doc);

            return dirtyDoc;
        }

        public IEnumerable<IDocumentExchange> GetSignatureDocument()
        {
            List<IDocumentExchange> signatureDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Signed)
                    signatureDoc.Add(doc);

            return signatureDoc;
        }

        /// <summary>
        /// Processing is the state that SendActivity promotes documents to and that ReceiveActivity
        /// works on.
        /// </summary>
        public IEnumerable<IDocumentExchange> GetInProcessDocument()
        {
            List<IDocumentExchange> inproDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Processing)
                    inproDoc.Add(doc);

            return inproDoc;
        }

        /// <summary>
        /// Send is the closed state the activities set once a document's last transaction is not
        /// waiting.
        /// </summary>
        public IEnumerable<IDocumentExchange> GetDoneDocument()
        {
            List<IDocumentExchange> doneDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Send)
                    doneDoc.Add(doc);

            return doneDoc;
        }

        public IEnumerable<IDocumentExchange> GetDeletedDocument()
        {
            List<IDocumentExchange> deleteDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Delete)
                    deleteDoc.Add(doc);

            return deleteDoc;
        }

        public IEnumerable<IDocumentExchange> GetErrorDocument()
        {
            List<IDocumentExchange> errorDoc = new List<IDocumentExchange>();
            foreach (IDocumentExchange doc in GetAll())
                if (doc.State == StateNames.Error)
                    errorDoc.Add(doc);

            return errorDoc;
        }

        #endregion

    }
}
