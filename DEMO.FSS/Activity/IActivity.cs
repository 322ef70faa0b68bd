using System.Collections.Generic;

namespace DEMO.FSS.Activity
{
    /// <summary>Действие над обменами (подпись, отправка, прием) и его журнал.</summary>
    public interface IActivity
    {
        void Run();
        IEnumerable<string> processing { get; }
    }
}
