using System;

using DEMO.FNS.Common;

namespace DEMO.FNS.Events
{
    /// <summary>
    /// Документ, выбранный в списке представления документов
    /// </summary>
    class SelectedChangedDocEventArgs : DEMO.Utility.EventArgs<IDocument>
    {
        /// <summary>
        /// Hands the selected document to the EventArgs&lt;IDocument&gt; base.
        /// </summary>
        public SelectedChangedDocEventArgs(IDocument doc)
            : base(doc)
        {
        }
    }
}
