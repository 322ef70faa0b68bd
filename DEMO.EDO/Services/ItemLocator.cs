using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.EDO.Services
{
    /// <summary>A name-keyed store of shared objects; a name holds one object at a time.</summary>
    public class ItemLocator : IItemLocator
    {
        private Dictionary<string, object> items = new Dictionary<string, object>();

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
    }
}
