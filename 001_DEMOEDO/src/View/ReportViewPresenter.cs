using System;
using System.Collections.Generic;
using DEMO.EDO.Activity;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.EDO.View
{
    public class ReportViewPresenter : IReportPresenter
    {
        private IServiceLocator _serLoc;
        private IEnumerable<IActivity> _activities;
        private IReportView _view;
        private List<string> _lines = new List<string>();
        private int _shown;

        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
        {
            _serLoc = serLoc;
            _activities = activities;
        }

        /// <summary>Collects the log lines of the activities, in their order.</summary>
        public void SetView(IReportView view)
        {
            _view = view;
            _view.image.Image = Resource.MessageSent;
            foreach (IActivity activity in _activities)
                if (activity.processing != null)
                    _lines.AddRange(activity.processing);
        }

        public void StartTimer()
        {
            _view.timer.Start();
        }

        /// <summary>Shows the next line; once all are shown the timer stops.</summary>
        public void TimerTick()
        {
            if (_shown < _lines.Count)
                _view.box.AppendText(_lines[_shown++] + Environment.NewLine);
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
