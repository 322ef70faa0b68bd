using System;

using DEMO.FNS.Common;

namespace DEMO.FNS.Events
{
    /// <summary>
    /// Событие полной перерисовки списка документов.
    /// </summary>
    class RepaintEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries no data; the event itself signals a full repaint.
        /// </summary>
        public RepaintEventArgs()
        {
        }
    }
}
