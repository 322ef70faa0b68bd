using System;

namespace DEMO.PFR.Events
{
    /// <summary>
    /// Класс для обновления представления
    /// </summary>
    internal class RepaintEventArgs : System.EventArgs
    {

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public RepaintEventArgs()
        {

        }
    }
}
