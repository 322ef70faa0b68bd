/*
 * Keeps named objects in a dictionary; Add replaces any earlier object under the same name, and
 * GetItem casts the stored object to T, returning default(T) when the name is absent.
 */
using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.FSS.Services
{
    public class ItemLocator : IItemLocator
    {
        #region IItemLocator Members

        public T GetItem<T>(string name)
        {
            if (items.ContainsKey(name))
                return (T)items[name];
            else
                return default(T);
        }

        public void Add(object item, string name)
        {
            items[name] = item;
        }

        public void Remove(string name)
        {
            items.Remove(name);
        }

        #endregion

        private Dictionary<string, object> items = new Dictionary<string, object>();
    }
}
