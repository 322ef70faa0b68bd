using System;
using System.Drawing;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Нтерфейс транзакции документов
    /// </summary>
    public interface IDocumentTransaction
    {
        /// <summary>
        /// Иконка
        /// </summary>
        Image icon { get; set; }

        /// <summary>
        /// Дата создания
        /// </summary>
        DateTime? createDate { get; set; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string header { get; set; }

        /// <summary>
        /// Состояние
        /// </summary>
        string state { get; set; }

        /// <summary>
        /// Тип
        /// </summary>
        string type { get; set; }
    }
}
