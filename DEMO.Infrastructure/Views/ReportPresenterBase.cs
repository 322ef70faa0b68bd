using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.Utility.Services;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Plays the logs of the activities that ran into a report, one line a timer tick; a log that
    /// is null (the activity never ran) adds nothing. Each module's ReportViewPresenter hands in its
    /// activities' logs and binds its view.
    /// </summary>
    public abstract class ReportPresenterBase
    {
        private readonly IServiceLocator _serLoc;
        private readonly Queue<string> _lines = new Queue<string>();
        private TextBox _box;
        private Timer _timer;

        protected ReportPresenterBase(IServiceLocator serLoc, IEnumerable<IEnumerable<string>> logs)
        {
            _serLoc = serLoc;
            foreach (IEnumerable<string> log in logs)
                if (log != null)
                    foreach (string line in log)
                        _lines.Enqueue(line);
        }

        protected void Bind(TextBox box, Timer timer)
        {
            _box = box;
            _timer = timer;
        }

        public void StartTimer()
        {
            _timer.Start();
        }

        public void TimerTick()
        {
            if (_lines.Count == 0)
                _timer.Stop();
            else
                _box.AppendText(_lines.Dequeue() + Environment.NewLine);
        }

        public void CloseView()
        {
            _timer.Stop();
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
