using System.Collections.Generic;

namespace DEMO.EDO.Activity
{
    public interface IActivity
    {
        void Run();
        /// <summary>The log lines of the last Run, shown by the report view.</summary>
        IEnumerable<string> processing { get; }
    }
}
