/*
 * One message in a document's exchange; a new draft's messages start waiting with a null
 * createDate.
 */
using System;
using System.Drawing;

namespace DEMO.EDO.Common
{
    public interface IDocumentTransaction
    {
        Image icon { get; set; }
        DateTime? createDate { get; set; }
        string header { get; set; }
        string state { get; set; }
        string type { get; set; }
    }
}
