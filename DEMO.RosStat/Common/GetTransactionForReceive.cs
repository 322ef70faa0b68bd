/*
 * Returns, in order, a document's waiting Receive transactions, skipping non-waiting ones and
 * stopping at the first waiting transaction of another type.
 */
using System.Collections.Generic;
using DEMO.RosStat.Constans;

namespace DEMO.RosStat.Common
{
    public class GetTransactionForReceive
    {
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> list = new List<IDocumentTransaction>();
            foreach (IDocumentTransaction dt in doc.DocumentTransactions)
            {
                if (dt.state == StateExchangeNames.waiting)
                {
                    if (dt.type == TransactionTypeNames.Receive)
                    {
                        list.Add(dt);
                    }
                    else return list;
                }
            }
            // The result may be empty but is never null.
            return list;
        }
    }
}
