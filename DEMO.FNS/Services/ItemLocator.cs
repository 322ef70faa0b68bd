/*
 * String-keyed store of arbitrary objects. Add overwrites any item already under the name, Remove
 * ignores unknown names, and GetItem casts the stored object to T.
 */
namespace DEMO.FNS.Services
{
    using System.Collections.Generic;

    using Common;
    using Utility;

    public class ItemLocator:IItemLocator
    {
        private Dictionary<string, object> items = new Dictionary<string, object>();
	
        #region IItemLocator Members

        /// <summary>
        /// A missing name yields default(T), which is null for reference types; a stored object of
        /// another type throws InvalidCastException.
        /// </summary>
        public T GetItem<T>(string name)
        {
            if (items.ContainsKey(name))
                return (T)items[name];
            else return default(T);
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
    }
}
