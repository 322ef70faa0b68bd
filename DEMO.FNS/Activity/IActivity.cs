/*
 * Runnable unit of work that also exposes a sequence of strings named processing.
 */
using System.Collections.Generic;

namespace DEMO.FNS.Activity
{
    public interface IActivity
    {
        void Run();
        IEnumerable<string> processing { get; }
    }
}
