using System;
using DEMO.Utility;
using DEMO.PFR.Common;

namespace DEMO.PFR.Events
{
    /// <summary>
    /// Класс для событий изменения выделенного документа
    /// </summary>
    internal class SelectedChangedDocEventArgs : DEMO.Utility.EventArgs<IDocumentExchange>
    {

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="doc"></param>
        public SelectedChangedDocEventArgs(IDocumentExchange doc)
            : base(doc)
        {
         
        }
    }
}
