using System.Collections.Generic;
using DEMO.FNS.Common;

namespace DEMO.FNS.Services
{
    /// <summary>
    /// Категории истории документа
    /// </summary>
    public enum HistoryType
    {
        /// <summary>
        /// Создан
        /// </summary>
        Create = 0,

        /// <summary>
        /// Подписан
        /// </summary>
        Signed,

        /// <summary>
        /// Импортирован
        /// </summary>
        Import,

        /// <summary>
        /// Шифрация
        /// </summary>
        InCrypted,

        /// <summary>
        /// Отправка 
        /// </summary>
        Send,

        /// <summary>
        /// Удаление
        /// </summary>
        Delete
    }

    /// <summary>
    /// Сервис для истории документа
    /// </summary>
    public interface IHistoryManager
    {
        /// <summary>
        /// Добавление записи
        /// </summary>
        void AddRecord(IDocument doc, HistoryType type);

        /// <summary>
        /// Вернуть историю документа
        /// </summary>
        List<IDocumentHistory> GetHistory(IDocument doc);
    }
}
