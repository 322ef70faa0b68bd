using System;
using System.Collections.Generic;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Интерфейс документа
    /// </summary>
    public interface IDocument
    {

        /// <summary>
        /// Название 
        /// </summary>
        string Header { get; set; }

        /// <summary>
        ///  дата создания 
        /// </summary>
        DateTime DateCreate { get; set; }

        /// <summary>
        /// Дата отправки
        /// </summary>
        DateTime? DateStart { get; set; }

        /// <summary>
        /// Статус документа
        /// </summary>
        string Status { get; set; }

        /// <summary>
        /// Состояние документа
        /// </summary>
        string State { get; set; }

        /// <summary>
        /// Имя документа
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// История документа
        /// </summary>
        List<IDocumentHistory> History { get; set; }

        /// <summary>
        /// Транзакции документов
        /// </summary>
        List<IDocumentTransaction> DocumentExchange { get; set; }

    }

}
