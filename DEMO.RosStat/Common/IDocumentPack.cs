/*
 * Contract for one pack entry of a document: type, signed type, name and state, all as strings.
 */
using System;
using DEMO.Utility;

namespace DEMO.RosStat.Common
{
    public interface IDocumentPack
    {
        string Type { get; set; }
        string SignedType { get; set; }
        string Name { get; set; }
        string State { get; set; }
    }
}
