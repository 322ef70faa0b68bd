/*
 * Document kind strings, equal in value to TransactionNames.SF and TransactionNames.Letter.
 */
namespace DEMO.EDO.Constans
{
    public class DocumentType
    {
        public const string Document = "Счет-фактура";

        public const string Letter = "Письмо";
    }
}
