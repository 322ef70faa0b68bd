/*
 * Keeps Document objects in an in-memory list that Add appends to, Remove drops the first equal
 * match from, and GetAll returns.
 */
using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.RosStat
{
	public class StaticDocumentRepository : IRepository<Document>, IStaticRepository<Document>
	{
		private List<Document> _Repository;

		public StaticDocumentRepository()
		{
			this._Repository = new List<Document>();
		}

		public void Add(Document item)
		{
			_Repository.Add(item);
		}

		public void Remove(Document item)
		{
			_Repository.Remove(item);
		}

		public IEnumerable<Document> GetAll()
		{
			// The live list itself is returned, so later Add or Remove calls show through it.
			return _Repository;
		}
	}
}
