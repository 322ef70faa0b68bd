using System;
using System.Drawing;


namespace DEMO.FNS.Common
{
    /// <summary>
    /// Информация о созданных документах. Для окна создания документа.
    /// </summary>
    public interface IDocumentInfo
    {
        /// <summary>
        /// Тип документа
        /// </summary>
        string DocType { get; set; }

        /// <summary>
        /// Иконка
        /// </summary>
        Bitmap icon { get; set; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string Header { get; set; }

        /// <summary>
        /// Идентификатор типа документа 
        /// </summary>
        int knd { get; set; }

        /// <summary>
        /// Дата создания
        /// </summary>
        DateTime start { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        string name { get; set; }
    }
}
