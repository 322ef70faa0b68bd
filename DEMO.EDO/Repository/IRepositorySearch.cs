using System.Collections.Generic;
using DEMO.EDO.Common;

namespace DEMO.EDO.Repository
{
    /// <summary>The catalogue of partners that can be found and added.</summary>
    public interface IRepositorySearch
    {
        IEnumerable<IContrAgent> Search(string text);
    }
}
