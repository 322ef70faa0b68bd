/*
 * Transaction title strings.
 */
namespace DEMO.RosStat.Constans
{
    public class TransactionNames
    {
        public const string OperatorConfirmation = "Подтверждение";
        public const string IzvReceipt = "Извещение";
        /// <summary>
        /// Letter, StaticReport, BuhReport and Report repeat the text of the matching ReportType
        /// constants, so comparisons across the two sets succeed.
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
        public const string Report = "Oтчет";
    }
}
