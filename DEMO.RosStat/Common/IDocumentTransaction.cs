/*
 * Contract for one transaction of a document, with an image icon, header, optional creation date,
 * sign type, state and type.
 */
using System;
using System.Drawing;

namespace DEMO.RosStat.Common
{
    public interface IDocumentTransaction
    {
        Image icon { get; set; }
        String header { get; set; }
        DateTime? createDate { get; set; }
        String signType { get; set; }
        String state { get; set; }
        String type { get; set; }
    }
}
