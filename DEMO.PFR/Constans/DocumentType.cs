/*
 * Display names of document types. Letter holds the same value as TransactionNames.Letter, so the
 * two compare equal.
 */
namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Тип документа
    /// </summary>
    public class DocumentType
    {
        public const string PFR = "Пачка РСВ";

        public const string Letter = "Письмо";

        public const string Terminal = "Уточнение платежей";

        public const string Query = "Запрос на сверку ФИО и СНИЛС";
    }
}
