namespace DEMO.RosStat.Constans
{
    public class ReportType
    {
        /// <summary>
        /// Письмо(текст)
        /// </summary>
        public const string Letter = "Письмо";
        /// <summary>
        /// Статистический отчет(формат krpt + krpc33 + krpc22)
        /// </summary>
        public const string StaticReport = "Статистический отчет";
        /// <summary>
        /// Бухгалтерский отчет
        /// </summary>
        public const string BuhReport = "Бухгалтерский отчет";
        /// <summary>
        /// Must stay identical to TransactionNames.Report, because a lookalike letter in either
        /// string makes them compare unequal.
        /// </summary>
        public const string Report = "Oтчет";
    }
}
