/*
 * Event data that passes the given exchange document to the generic EventArgs<IDocumentExchange>
 * base constructor.
 */
using System;
using DEMO.Utility;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.Events
{
    internal class SelectedChangedDocEventArgs : EventArgs<IDocumentExchange>
    {
        public SelectedChangedDocEventArgs(IDocumentExchange doc)
            : base(doc)
        {
        }
    }
}
