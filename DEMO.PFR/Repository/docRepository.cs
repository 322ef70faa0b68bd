/*
 * Keeps documents in an in-memory list and returns them either all at once or filtered by their
 * State string. Add and Remove change the list in place, and GetAll returns that same list. Each
 * Get...Document method walks GetAll and copies into a new list the documents whose State equals
 * one fixed literal.
 */
using System.Collections.Generic;
using DEMO.PFR.Common;

namespace DEMO.PFR.Repository
{
    public class docRepository : IPFRDocumentRepository
    {
        /// <summary>
        /// Duplicates are allowed, and insertion order is the order in which every query returns
        /// documents.
        /// </summary>
        List<IDocumentExchange> _Repository;

        public docRepository()
        {
            this._Repository = new List<IDocumentExchange>();
        }

        #region IRepository<IDocumentExchange> Members

        public void Add(IDocumentExchange item)
        {
            this._Repository.Add(item);
        }

        public void Remove(IDocumentExchange item)
        {
            // List.Remove drops only the first equal entry and does nothing if the item is absent.
            this._Repository.Remove(item);
        }

        #endregion

        #region IPFRDocumentRepository Members

        public IEnumerable<IDocumentExchange> GetAll()
        {
            // This is the live list, not a copy, so callers see later Add and Remove calls, and
            // changing the repository while enumerating this result throws
            // InvalidOperationException.
            return _Repository;
        }

        public IEnumerable<IDocumentExchange> GetDirtyDocument()
        {
            // A fresh list makes the result a snapshot that later changes do not affect. The ==
            // test is an ordinal, case-sensitive match, so a State with extra spaces, different
            // case or null matches none of the filters.
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Черновик")
                    list.Add(doc);

            return list;
        }

        public IEnumerable<IDocumentExchange> GetSignatureDocument()
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Подписан")
                    list.Add(doc);

            return list;
        }

        public IEnumerable<IDocumentExchange> GetInProcessDocument()
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Отправлен/Принят")
                    list.Add(doc);

            return list;
        }

        public IEnumerable<IDocumentExchange> GetDoneDocument()
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Завершен")
                    list.Add(doc);

            return list;
        }

        public IEnumerable<IDocumentExchange> GetDeletedDocument()
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Удален")
                    list.Add(doc);

            return list;
        }

        public IEnumerable<IDocumentExchange> GetErrorDocument()
        {
            List<IDocumentExchange> list = new List<IDocumentExchange>();

            foreach (IDocumentExchange doc in this.GetAll())
                if (doc.State == "Ошибка")
                    list.Add(doc);

            return list;
        }

        #endregion
    }


}
