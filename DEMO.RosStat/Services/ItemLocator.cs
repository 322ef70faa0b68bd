/*
 * Stores objects by name in a dictionary; GetItem returns default(T) for a missing name, and
 * throws InvalidCastException when the stored object is not a T.
 */
using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.RosStat.Services
{
	public class ItemLocator : IItemLocator
	{
		Dictionary<string, object> items = new Dictionary<string, object>();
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
			// Assigning through the indexer replaces an earlier item with the same name instead of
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
