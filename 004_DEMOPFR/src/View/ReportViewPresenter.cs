using System;
using System.Collections.Generic;
using DEMO.PFR.Activity;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.PFR.View
{
    /// <summary>Shows the logs of the activities that ran, one line a timer tick.</summary>
    public class ReportViewPresenter : IReportPresenter
    {
        private IServiceLocator _serLoc;
        private IReportView _view;
        private List<String> _lines = new List<String>();
        private int _next;

        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
        {
            _serLoc = serLoc;
            foreach (IActivity activity in activities)
                if (activity.processing != null)
                    _lines.AddRange(activity.processing);
        }

        public void SetView(IReportView view)
        {
            _view = view;
            _view.image.Image = Resource.processing;
            StartTimer();
        }

        public void StartTimer()
        {
            _view.timer.Start();
        }

        public void TimerTick()
        {
            if (_next < _lines.Count)
                _view.box.AppendText(_lines[_next++] + Environment.NewLine);
            else
                _view.timer.Stop();
        }

        public void CloseView()
        {
            _view.timer.Stop();
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
