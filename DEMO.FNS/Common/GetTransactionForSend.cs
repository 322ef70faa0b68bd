/*
 * Collects, in list order, a document's waiting transactions of the send type and stops at the
 * first waiting transaction of any other type; transactions in other states are skipped without
 * ending the scan.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.FNS.Constans;
using DEMO.Utility;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Получить из общего списка транакций транзакции для отпраавки
    /// </summary>
    public class GetTransactionForSend
    {
        public List<IDocumentTransaction> GetTransaction(IDocument doc)
        {
            List<IDocumentTransaction> result = new List<IDocumentTransaction>();
            foreach (IDocumentTransaction tx in doc.DocumentExchange)
            {
                if (tx.state == StateExchangeNames.waiting) //waiting
                {
                    if (tx.type == StateExchangeNames.send) //send
                        result.Add(tx);
                    else
                    {
                        // Waiting sends listed after this transaction are not returned.
                        break;
                    }
                }
            }
            return result;
        }
    }
}
