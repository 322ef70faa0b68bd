using System;
using System.Collections.Generic;
using DEMO.FNS.Activity;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Shows the log of activities that have run, one line a timer tick. No activity (null), or
    /// one that never ran, adds no line.
    /// </summary>
    public class ReportViewPresenter : IReportPresenter
    {
        private readonly IServiceLocator _serLoc;
        private readonly Queue<string> _lines = new Queue<string>();
        private IReportView _view;

        public ReportViewPresenter(IServiceLocator serLoc, IActivity activity)
            : this(serLoc, new List<IActivity> { activity })
        {
        }

        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
        {
            _serLoc = serLoc;
            if (activities != null)
                foreach (IActivity activity in activities)
                    if (activity.processing != null)
                        foreach (string line in activity.processing)
                            _lines.Enqueue(line);
        }

        public void SetView(IReportView view)
        {
            _view = view;
        }

        public void StartTimer()
        {
            _view.timer.Start();
        }

        public void TimerTick()
        {
            if (_lines.Count == 0)
                _view.timer.Stop();
            else
                _view.box.AppendText(_lines.Dequeue() + Environment.NewLine);
        }

        public void CloseView()
        {
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
