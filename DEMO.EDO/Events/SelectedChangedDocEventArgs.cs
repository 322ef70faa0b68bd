using System;
using DEMO.EDO.Common;
using DEMO.Utility;

namespace DEMO.EDO.Events
{
    /// <summary>
    /// Описывает событие изменения выбранного документа
    /// </summary>
    internal class SelectedChangedDocEventArgs : EventArgs<IDocumentExchange>
    {
        #region Constructors (1) 

        /// <summary>
        /// Инициализирует новый экземпляр 
        /// <see cref="SelectedChangedDocEventArgs"/> class.
        /// </summary>
        /// <param name="doc"></param>
        public SelectedChangedDocEventArgs(IDocumentExchange doc)
            : base(doc)
        {
        }

        #endregion Constructors 
    }
}
