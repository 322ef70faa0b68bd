/*
 * String constants naming kinds of exchange message: a payment, a send confirmation and a receipt
 * protocol.
 */
namespace DEMO.FSS.Common
{
    /// <summary>
    /// Список типов сообщений
    /// </summary>
    public class TransactionNames
    {
        public const string Payment = "Расчет";
        public const string SendConfirmation = "Подтверждение отправки";
        public const string ReceiptProtocolFSS = "Протокол с квитанцией от ФСС";
    }
}
