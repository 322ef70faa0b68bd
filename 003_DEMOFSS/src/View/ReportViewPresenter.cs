using System;
using System.Collections.Generic;
using DEMO.FSS.Activity;
using DEMO.Utility.Services;

namespace DEMO.FSS.View
{
    /// <summary>Выводит журналы выполненных действий по строке на каждый такт таймера.</summary>
    public class ReportViewPresenter : IReportPresenter
    {
        private IServiceLocator _serLoc;
        private IReportView _view;
        private Queue<string> _lines = new Queue<string>();

        public ReportViewPresenter(IServiceLocator serLoc, IEnumerable<IActivity> activities)
        {
            _serLoc = serLoc;
            foreach (IActivity activity in activities)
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
            if (_lines.Count > 0)
                _view.box.AppendText(_lines.Dequeue() + Environment.NewLine);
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
