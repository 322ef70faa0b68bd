/*
 * Event data with no fields; only the fact that the event is raised matters.
 */
using System;

namespace DEMO.RosStat.Events
{
    internal class RepaintEventArgs : EventArgs
    {
        #region Constructor

        public RepaintEventArgs()
            : base()
        {
        }

        #endregion
    }
}
