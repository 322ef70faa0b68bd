/*
 * Holds packs in one in-memory list in the order added; GetAll returns that list itself, so later
 * adds and removes show through it.
 */
using System.Collections.Generic;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;

namespace DEMO.PFR.Repository
{
    /// <summary>
    /// Пакеты (отчетные документы) вне документооборота: черновики "Создан" и удаленные "Удален".
    /// </summary>
    public class RepositoryPack : IPFRDocumentPackRepository
    {
        private List<IDocumentPack> _repositoryPack = new List<IDocumentPack>();

        /// <summary>
        /// Duplicates are kept, and neither the pack nor its state is checked.
        /// </summary>
        public void Add(IDocumentPack item)
        {
            _repositoryPack.Add(item);
        }

        /// <summary>
        /// Only the first equal pack is taken out; a pack not in the list is ignored.
        /// </summary>
        public void Remove(IDocumentPack item)
        {
            _repositoryPack.Remove(item);
        }

        public IEnumerable<IDocumentPack> GetAll()
        {
            return _repositoryPack;
        }

        public IEnumerable<IDocumentPack> GetDirtyDocumentPack()
        {
            // FindAll returns a new list, a snapshot of the packs whose State matches.
            return _repositoryPack.FindAll(pack => pack.State == StatePackNames.Create);
        }

        public IEnumerable<IDocumentPack> GetDeletedDocumentPack()
        {
            return _repositoryPack.FindAll(pack => pack.State == StatePackNames.Delete);
        }
    }
}
