using CompositeUI;

namespace DEMO.FNS.View.ION
{
    public interface IContentMaster
    {
        /// <summary>
        /// Рабочая область.
        /// </summary>
        IWorkspace contentSpace { get; }
    }
}
