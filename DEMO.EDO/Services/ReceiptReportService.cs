/*
 * Builds the receipt text for one message of a document exchange from the document's header, its
 * ID and the message's creation date, then shows it in a ReceiptView.
 */
using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.EDO.View;
namespace DEMO.EDO.Services
{
    using Resources = global::EDO.Properties.Resources;

    public class ReceiptReportService
    {
        /// <summary>
        /// Shows the receipt of a sent or received message of the document; a message still
        /// waiting, or one of another kind, shows nothing.
        /// </summary>
        public void GetReport(IDocumentTransaction transaction, IDocumentExchange docExch)
        {
            if (transaction.state == StateTransactionNames.waiting)
                return;
            string text;
            switch (transaction.header)
            {
                // A document message and a letter message share one receipt text.
                case TransactionNames.SF:
                case TransactionNames.Letter:
                    // Each format gets the header as {0}, the ID as {1} and the creation date as
                    // {2}.
                    text = string.Format(Resources.ReceiptDocument, docExch.Header, docExch.ID, transaction.createDate);
                    break;
                case TransactionNames.Confirmation:
                    text = string.Format(Resources.ReceiptConfirmation, docExch.Header, docExch.ID, transaction.createDate);
                    break;
                case TransactionNames.Izv:
                    text = string.Format(Resources.ReceiptIzv, docExch.Header, docExch.ID, transaction.createDate);
                    break;
                // An unlisted header returns before any view is created.
                default:
                    return;
            }
            new ReceiptView(text).ShowDialog();
        }
    }
}
