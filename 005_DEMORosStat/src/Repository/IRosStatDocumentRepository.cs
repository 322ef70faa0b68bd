using DEMO.RosStat.Common;
using DEMO.Utility;

namespace DEMO.RosStat.Repository
{
    /// <summary>
    /// Declares nothing of its own; it joins the two generic repository contracts for
    /// IDocumentExchange.
    /// </summary>
    public interface IRosStatDocumentRepository: IRepository<IDocumentExchange>, IStaticRepository<IDocumentExchange>
    {
    }
}
