/*
 * Selects the transactions of one document that are ready to be sent, for SendActivity.
 */
using System.Collections.Generic;
using DEMO.PFR.Constans;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс для получения транзакций для отправки
    /// </summary>
    public class GetTransactionForSend
    {
        /// <summary>
        /// Поиск транзакций для отправки
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> transaction = new List<IDocumentTransaction>();

            // Non-waiting transactions are skipped. Waiting send transactions are collected until
            // the first waiting transaction of another type ends the scan. Example: [waiting send,
            // waiting receive, waiting send] yields only the first.
            foreach (IDocumentTransaction trans in doc.DocumentTransactions)
            {
                if (trans.state == StateExchangeNames.waiting)
                {
                    if (trans.type == StateExchangeNames.send)
                        transaction.Add(trans);
                    else
                        break;
                }
            }

            // Never null; empty when nothing qualifies.
            return transaction;
        }
    }
}
