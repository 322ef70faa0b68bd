using System;
using System.Drawing;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Истроия документа
    /// </summary>
    public interface IDocumentHistory 
    {
        /// <summary>
        /// Иконка
        /// </summary>
        Image icon { get; set; }

        /// <summary>
        /// Дата создания 
        /// </summary>
        DateTime createDate { get; set; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string header { get; set; }
    }
}
