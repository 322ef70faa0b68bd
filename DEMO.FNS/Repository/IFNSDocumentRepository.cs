using System.Collections.Generic;
using DEMO.FNS.Common;
using DEMO.Utility;

namespace DEMO.FNS.Repository
{
    /// <summary>
    /// Репозиторий документа.
    /// Adds status queries on top of IRepository. In docRepository each query matches one exact
    /// State string.
    /// </summary>
    public interface IFNSDocumentRepository : IRepository<IDocument>, IStaticRepository<IDocument>
    {
        /// <summary>
        /// Список документов в статусе черновик
        /// </summary>
        IEnumerable<IDocument> GetDirtyDocument();

        /// <summary>
        ///  Получить список документов в статусе ожидает подписи
        /// </summary>
        IEnumerable<IDocument> GetSignatureDocument();

        /// <summary>
        /// Список документов в статусе готовы к отправке
        /// </summary>
        IEnumerable<IDocument> GetOutGoingDocument();

        /// <summary>
        /// Список документов в статусе зашиврованы
        /// </summary>
        IEnumerable<IDocument> GetEncryptedDocument();

        /// <summary>
        /// Список документов в статусе удалены
        /// </summary>
        IEnumerable<IDocument> GetDeletedDocument();

        /// <summary>
        /// Список документов в статусе в процесси загрузкида
        /// </summary>
        IEnumerable<IDocument> GetProcessingDocument();

        /// <summary>
        /// Список документов в статусе отправлены
        /// </summary>
        IEnumerable<IDocument> GetSendDocument();
    }
}
