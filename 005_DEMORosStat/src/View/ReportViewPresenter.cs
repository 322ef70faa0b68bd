using System;
using System.Collections.Generic;
using DEMO.RosStat.Activity;
using DEMO.Utility.Services;
using RosStat.Properties;

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Plays the log of activities that have run into the report, one line a timer tick. An
    /// activity that has not run (no log) adds nothing.
    /// </summary>
    public class ReportViewPresenter : IReportPresenter
    {
        private IServiceLocator _serLoc;
        private IReportView _view;
        private Queue<string> _lines = new Queue<string>();

        public ReportViewPresenter(IServiceLocator serLoc, IActivity activity)
            : this(serLoc, new List<IActivity> { activity })
        {
        }

        public ReportViewPresenter(IServiceLocator serLoc, List<IActivity> activities)
        {
            _serLoc = serLoc;
            foreach (IActivity activity in activities)
                if (activity.processing != null)
                    foreach (string line in activity.processing)
                        _lines.Enqueue(line);
        }

        public void SetView(IReportView view)
        {
            _view = view;
            _view.image.Image = Resources.InfoImage;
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
            _view.timer.Stop();
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
