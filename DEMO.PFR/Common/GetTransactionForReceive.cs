/*
 * Selects the transactions of one document that are ready to be received, for ReceiveActivity.
 */
using System.Collections.Generic;
using DEMO.PFR.Constans;

namespace DEMO.PFR.Common
{
    /// <summary>
    /// Класс для получения транзакций для приема
    /// </summary>
    public class GetTransactionForReceive
    {
        /// <summary>
        /// Поиск транзакций для приема
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> transaction = new List<IDocumentTransaction>();

            // Non-waiting transactions are skipped. Waiting receive transactions are collected
            // until the first waiting transaction of another type stops the scan. Example:
            // [received, waiting receive, waiting receive, waiting send, waiting receive] yields
            // the two middle receives.
            foreach (IDocumentTransaction trans in doc.DocumentTransactions)
            {
                if (trans.state == StateExchangeNames.waiting)
                {
                    if (trans.type == StateExchangeNames.receive)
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
