/*
 * Data contracts for a Form-4 exchange. An exchange holds a period, dates, state, signature type,
 * and settable lists of packs and messages. A pack has type, signature, name and state, and a
 * message has icon, header, optional date, sign type, state and type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DEMO.FSS.Common
{
    /// <summary>
    /// Обмен по расчету Форма-4: отчетный период, даты, состояние, пакеты и сообщения.
    /// </summary>
    public interface IDocumentExchange
    {
        string Yaer { get; set; }
        string Month { get; set; }
        DateTime DateCreate { get; set; }
        /// <summary>
        /// DateStart may be missing, while DateEnd always holds a value.
        /// </summary>
        DateTime? DateStart { get; set; }
        DateTime DateEnd { get; set; }
        string State { get; set; }
        string SignedType { get; set; }
        List<IDocumentPack> DocumentPack { get; set; }
        List<IDocumentTransaction> DocumentTransactions { get; set; }
    }

    /// <summary>Пакет документов обмена.</summary>
    public interface IDocumentPack
    {
        string Type { get; set; }
        string SignedType { get; set; }
        string Name { get; set; }
        string State { get; set; }
    }

    /// <summary>Сообщение обмена.</summary>
    public interface IDocumentTransaction
    {
        Image icon { get; set; }
        string header { get; set; }
        /// <summary>
        /// A message's date is optional, unlike DateCreate of the exchange.
        /// </summary>
        DateTime? createDate { get; set; }
        string signType { get; set; }
        string state { get; set; }
        string type { get; set; }
    }
}
