/*
 * Internal event argument that wraps one IDocumentExchange by passing it to the constructor of the
 * base DEMO.Utility.EventArgs type.
 */
using System;
using DEMO.FSS.Common;

namespace DEMO.FSS.Events
{
    class SelectedChangedDocEventArgs : DEMO.Utility.EventArgs<IDocumentExchange>
    {
        public SelectedChangedDocEventArgs(IDocumentExchange doc) : base(doc) { }
    }
}
