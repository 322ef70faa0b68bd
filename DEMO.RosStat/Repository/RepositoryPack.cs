using System.Collections.Generic;
using DEMO.RosStat.Common;
using DEMO.Utility;

namespace DEMO.RosStat.Repository
{
	/// <summary>
	/// Репозиторий для работы с пакетами документов.
	/// </summary>
	public class RepositoryPack : IRosStatDocumentPackRepository, IRepository<IDocumentPack>, IStaticRepository<IDocumentPack>
	{
		#region Поля

		/// <summary>
		/// Репозиторий пакетов.
		/// </summary>
		private List<IDocumentPack> _RepositoryPack;
		#endregion

		#region Конструктор

		/// <summary>
		/// Конструктор.
		/// </summary>
		public RepositoryPack()
		{
			_RepositoryPack = new List<IDocumentPack>();
		}
		#endregion

		#region Методы IRepository

		/// <summary>
		/// Добавляет элемент в репозиторий.
		/// </summary>
		/// <param name="item">Добавляемый элемент.</param>
		public void Add(IDocumentPack item)
		{
			_RepositoryPack.Add(item);
		}

		/// <summary>
		/// Удаляет объект из репозиотрия.
		/// </summary>
		/// <param name="item">Удаляемый объект.</param>
		public void Remove(IDocumentPack item)
		{
			// Only the first equal pack is removed. Copies added twice by Add remain.
			_RepositoryPack.Remove(item);
		}

		/// <summary>
		/// Выдает список всех элементов репозитория.
		/// </summary>
		/// <returns>Список элементов.</returns>
		public IEnumerable<IDocumentPack> GetAll()
		{
			// The internal list itself is returned. Add or Remove during a caller's foreach
			// invalidates that enumerator.
			return _RepositoryPack;
		}
		#endregion

		/// <summary>
		/// Выдает список созданных, но неотправленных пакетов документов.
		/// </summary>
		/// <returns>Список пакетов.</returns>
		public IEnumerable<IDocumentPack> GetDirtyDocumentPack()
		{
			// A separate list is returned. It holds only packs whose State equals "Создан"
			// exactly, the created but unsent ones.
			List<IDocumentPack> list = new List<IDocumentPack>();
			foreach (IDocumentPack pack in GetAll())
				if (pack.State == "Создан")
					list.Add(pack);
			return list;
		}
	}
}
