/*
 * Write access to a collection, kept apart from reading all of its items.
 */
using System.Collections.Generic;

namespace DEMO.Utility
{
    public interface IRepository<T>
    {
        void Add(T item);
        void Remove(T item);
    }

    public interface IStaticRepository<T>
    {
        IEnumerable<T> GetAll();
    }
}
