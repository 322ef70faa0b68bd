/*
 * Contract for an exchanged report document: header, ID, year, quarter as text and as number,
 * report number, type, state, transactions, packs and dates.
 */
using System;
using System.Collections.Generic;

namespace DEMO.RosStat.Common
{
    public interface IDocumentExchange
    {
        string Header { get; set; }
        string ID { get; set; }
        string Year { get; set; }
        string Kvartal { get; set; }
        int NumberKvartal { get; set; }
        int NumberReport { get; set; }
        string ReportType { get; set; }
        string State { get; set; }
        List<IDocumentTransaction> DocumentTransactions { get; set; }
        List<IDocumentPack> DocumentPack { get; set; }
        /// <summary>
        /// Both dates are nullable, so callers must handle a document that has neither.
        /// </summary>
        Nullable<DateTime> createDate { get; set; }
        Nullable<DateTime> recieveDate { get; set; }
    }
}
