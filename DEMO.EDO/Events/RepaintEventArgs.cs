using System;
using DEMO.EDO.Common;

namespace DEMO.EDO.Events
{
    /// <summary>
    /// Описывает событие перерисовки дерева
    /// </summary>
    internal class RepaintEventArgs : EventArgs
    {
    }
}
