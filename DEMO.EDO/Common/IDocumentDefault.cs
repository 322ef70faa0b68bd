using System;

namespace DEMO.EDO.Common
{
    /// <summary>A kind of document that can be created, with the version of its format.</summary>
    public interface IDocumentDefault
    {
        string Name { get; set; }
        string Version { get; set; }
        DateTime createDate { get; set; }
        DateTime endDate { get; set; }
    }
}
