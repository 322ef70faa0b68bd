/*
 * In-memory document store backed by one list. Add and Remove change the list and GetAll exposes
 * it. Each status query scans GetAll and copies the documents whose State equals one fixed string
 * into a new list.
 */
namespace DEMO.FNS.Repository
{
    using System.Collections;
    using System.Collections.Generic;
    using Common;
    using Services;

    public class docRepository : IFNSDocumentRepository
    {
        #region Private Fields
            /// <summary>
            /// Keeps insertion order, and accepts duplicates and null entries because Add does no
            /// checks.
            /// </summary>
            List<IDocument> _Repository;


        #endregion
        #region Constructors
        public docRepository()
        {
            _Repository = new List<IDocument>();
        }
        #endregion
        #region IFNSDocumentRepository Members

        public void Add(IDocument item)
        {
            _Repository.Add(item);
        }

        /// <summary>
        /// List.Remove takes out only the first equal entry and does nothing when the item is
        /// absent.
        /// </summary>
        public void Remove(IDocument item)
        {
            _Repository.Remove(item);
        }

        /// <summary>
        /// Returns the live list, so callers see later additions and removals; enumerating it while
        /// Add or Remove runs throws InvalidOperationException.
        /// </summary>
        public IEnumerable<IDocument> GetAll()
        {
            return _Repository;
        }
        /// <summary>
        /// State is compared with ==, which is ordinal and case-sensitive, so a state that differs
        /// in case or spacing does not match. A null entry in the list throws
        /// NullReferenceException here. The result is a fresh list, which the caller may change
        /// without touching the store.
        /// </summary>
        public IEnumerable<IDocument> GetDirtyDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach(IDocument item in GetAll())
                if (item.State == "Черновик") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetSignatureDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "Подписан") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetOutGoingDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "К отправке") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetEncryptedDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "К отправке") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetDeletedDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "Удален") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetProcessingDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "Принят") temp.Add(item);
            return temp;
        }

        public IEnumerable<IDocument> GetSendDocument()
        {
            List<IDocument> temp = new List<IDocument>();
            foreach (IDocument item in GetAll())
                if (item.State == "Завершен") temp.Add(item);
            return temp;
        }


        #endregion
    }
}
