/*
 * Contract for a runnable activity that also exposes a sequence of strings named processing.
 */
using System.Collections.Generic;

namespace DEMO.RosStat.Activity
{
    public interface IActivity
    {
        void Run();
        IEnumerable<string> processing { get; }
    }
}
