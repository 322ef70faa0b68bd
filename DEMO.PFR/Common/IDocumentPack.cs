/*
 * A document pack; PFRModule moves its State between the draft and deleted states.
 */
using System;

namespace DEMO.PFR.Common
{
    public interface IDocumentPack
    {
        String Name { get; set; }
        DateTime DateCreate { get; set; }
        String Type { get; set; }
        String ContentType { get; set; }
        String State { get; set; }
        String id { get; set; }
    }
}
