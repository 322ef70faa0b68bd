/*
 * One message of an exchange: icon, optional creation date, header, state, type and signature
 * type.
 */
using System;
using System.Drawing;

namespace DEMO.PFR.Common
{
    public interface IDocumentTransaction
    {
        Image icon { get; set; }
        DateTime? createDate { get; set; }
        String header { get; set; }
        String state { get; set; }
        String type { get; set; }
        String signType { get; set; }
    }
}
