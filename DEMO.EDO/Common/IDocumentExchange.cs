using System;
using System.Collections.Generic;

namespace DEMO.EDO.Common
{
    /// <summary>
    /// A document or letter and its exchange. The grids bind these members, so they are declared
    /// here and not on a base interface.
    /// </summary>
    public interface IDocumentExchange
    {
        string Header { get; set; }
        string DocType { get; set; }
        DateTime DateCreate { get; set; }
        DateTime? DateStart { get; set; }
        DateTime DateEnd { get; set; }
        string State { get; set; }
        string SignedType { get; set; }
        string ID { get; set; }
        List<IDocumentTransaction> DocumentTransactions { get; set; }
        List<IContrAgent> DocumentPack { get; set; }
        int Knd { get; set; }
        string Version { get; set; }
    }
}
