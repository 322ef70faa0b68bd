/*
 * Display names for the kinds of transactions in an exchange. They range from information and
 * letters through queries, server confirmations, protocols and answers to their receipts.
 */
namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Типы транзакций
    /// </summary>
    public class TransactionNames
    {
        public const string PFRInfo = "Cведения ПФР";
                    
        /// <summary>
        /// Holds the same value as DocumentType.Letter, so the two compare equal.
        /// </summary>
        public const string Letter = "Письмо";
                    
        public const string Query = "Запрос";
                    
        public const string ServerConfirmation = "Подтверждение от сервера";
                    
        public const string ReceiveConfirmation = "Подтверждение получения";
                    
        public const string Protocol = "Протокол";
                    
        public const string ReceiptProtocol = "Квитанция о получении протокола";
                                
        public const string ReceiptQuery = "Квитанция о получении запроса";
                    
        public const string Answer = "Ответ";
                    
        public const string ReceiptAnswer = "Квитанция о получении ответа";
    }
}
