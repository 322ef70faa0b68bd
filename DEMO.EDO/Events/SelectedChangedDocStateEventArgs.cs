using System;
using DEMO.EDO.Common;

namespace DEMO.EDO.Events
{
    /// <summary>
    /// Описывает событие изменения состояния документа
    /// </summary>
    internal class SelectedChangedDocStateEventArgs : DEMO.Utility.EventArgs<IDocumentExchange>
    {
        #region Constructors (1) 

        /// <summary>
        /// Инициализирует новый экземпляр 
        /// <see cref="SelectedChangedDocStateEventArgs"/> class.
        /// </summary>
        /// <param name="doc"></param>
        public SelectedChangedDocStateEventArgs(IDocumentExchange doc)
            : base(doc)
        {
        }

        #endregion Constructors 
    }
}
