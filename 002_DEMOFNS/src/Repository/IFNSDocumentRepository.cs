namespace DEMO.FNS.Repository
{
    using System.Collections.Generic;
    using Common;
    using Utility;

    /// <summary>
    /// Adds status queries on top of IRepository. In docRepository each query matches one exact
    /// State string.
    /// </summary>
    public interface IFNSDocumentRepository:IRepository<IDocument>
    {
        IEnumerable<IDocument> GetDirtyDocument();
        IEnumerable<IDocument> GetSignatureDocument();
        IEnumerable<IDocument> GetOutGoingDocument();
        IEnumerable<IDocument> GetEncryptedDocument();
        IEnumerable<IDocument> GetDeletedDocument();
        IEnumerable<IDocument> GetProcessingDocument();
        IEnumerable<IDocument> GetSendDocument();
    }
}
