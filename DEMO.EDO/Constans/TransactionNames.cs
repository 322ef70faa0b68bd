/*
 * Transaction name strings; Letter and SF have the same values as the DocumentType constants.
 */
namespace DEMO.EDO.Constans
{
    public class TransactionNames
    {
        public const string Letter = "Письмо";

        public const string SF = "Счет-фактура";
        
        public const string Confirmation = "Подтверждение";

        public const string Izv = "Извещение";
    }
}
