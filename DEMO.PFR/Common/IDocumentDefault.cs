/*
 * Template of a report: a chosen template's Name becomes the new draft pack's name.
 */
using System;

namespace DEMO.PFR.Common
{
    /// <summary>Шаблон отчетного документа</summary>
    public interface IDocumentDefault
    {
        String Name { get; set; }
        String Version { get; set; }
        DateTime createDate { get; set; }
        DateTime endDate { get; set; }
    }
}
