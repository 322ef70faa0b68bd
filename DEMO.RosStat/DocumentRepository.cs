using System.Collections.Generic;
using DEMO.Utility;

namespace DEMO.RosStat
{
	/// <summary>
	/// Класс представляющий репозиторий для работы с документами.
	/// </summary>
	public class DocumentRepository : IRepository<Document>, IStaticRepository<Document>
	{
		private List<Document> _Repository;

		/// <summary>
		/// Дефолтный конструктор.
		/// </summary>
		public DocumentRepository()
		{
			_Repository = new List<Document>();
		}

		/// <summary>
		/// Метод добавления документа.
		/// </summary>
		/// <param name="item"></param>
		public void Add(Document item)
		{
			_Repository.Add(item);
		}

		/// <summary>
		/// Метод удаления документа.
		/// </summary>
		/// <param name="item"></param>
		public void Remove(Document item)
		{
			// Removes only the first equal document. Duplicates allowed by Add stay.
			_Repository.Remove(item);
		}

		/// <summary>
		/// Метод получения всех докуменов.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Document> GetAll()
		{
			// Returns the live internal list, not a copy. Adding or removing a document while a
			// caller enumerates it makes that enumeration throw.
			return _Repository;
		}

		/// <summary>
		/// Метод получения черновиков.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Document> GetDirtyDocument()
		{
			// Builds a new list, so later changes to the repository don't alter the result. An
			// empty repository gives an empty list.
			List<Document> list = new List<Document>();
			foreach (Document doc in GetAll())
				if (doc.State == "Черновик")
					list.Add(doc);
			return list;
		}

		/// <summary>
		/// Метод получения удаленных документов.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Document> GetDeletedDocument()
		{
			List<Document> list = new List<Document>();
			foreach (Document doc in GetAll())
				if (doc.State == "Удален")
					list.Add(doc);
			return list;
		}
	}
}
