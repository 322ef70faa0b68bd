/*
 * An operation started by Run, with its log lines in processing.
 */
using System.Collections.Generic;

namespace DEMO.PFR.Activity
{
    public interface IActivity
    {
        void Run();
        IEnumerable<string> processing { get; }
    }
}
