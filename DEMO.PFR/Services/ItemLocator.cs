/*
 * Stores objects by name and returns them cast to whatever type the caller asks for.
 */
using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.PFR.Services
{
    public class ItemLocator : IItemLocator
    {
        Dictionary<string, object> items = new Dictionary<string, object>();

        #region IItemLocator Members

        public T GetItem<T>(string name)
        {

            // A missing name yields default(T), but an item of the wrong type makes the cast throw
            // InvalidCastException.
            if (items.ContainsKey(name))
                return (T)items[name];
            else
                return default(T);
        }

        public void Add(object item, string name)
        {
            // Assigning through the indexer overwrites an entry with the same name instead of
            // throwing.
            items[name] = item;
        }

        public void Remove(string name)
        {
            items.Remove(name);
        }


        #endregion
    }
}
