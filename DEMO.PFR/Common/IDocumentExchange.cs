/*
 * One exchange: header, type, dates, state and signing type, plus its message list
 * (DocumentTransactions) and its packs. DateStart is nullable, DateEnd is not.
 */
using System;
using System.Collections.Generic;

namespace DEMO.PFR.Common
{
    public interface IDocumentExchange
    {
        String Header { get; set; }
        String DocType { get; set; }
        DateTime DateCreate { get; set; }
        DateTime? DateStart { get; set; }
        DateTime DateEnd { get; set; }
        String State { get; set; }
        String SignedType { get; set; }
        String ID { get; set; }
        List<IDocumentTransaction> DocumentTransactions { get; set; }
        List<IDocumentPack> DocumentPack { get; set; }
    }
}
