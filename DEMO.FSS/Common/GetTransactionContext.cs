/*
 * Two stateless helpers return, for one exchange, the waiting transactions of one direction from
 * the front of its transaction list; when nothing matches they return an empty list, never null.
 */
using System.Collections.Generic;

namespace DEMO.FSS.Common
{
    public class GetTransactionForReceive
    {
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> transactionList = new List<IDocumentTransaction>();
            // Transactions that are not waiting are skipped; the first waiting one of another type
            // ends the scan, because the else pairs with the inner if. Example: [sent, waiting
            // Получено, waiting Отправлено, waiting Получено] yields only the second item.
            foreach (var transact in doc.DocumentTransactions)
                if(transact.state == "Ожидание")
                    if(transact.type == "Получено")
                        transactionList.Add(transact);
                    else
                        break;
            return transactionList;
        }
    }

    public class GetTransactionForSend
    {
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> transactionList = new List<IDocumentTransaction>();
            // Mirrors the receive scan with "Отправлено", so it returns nothing when the first
            // waiting message is incoming.
            foreach (var transact in doc.DocumentTransactions)
                if (transact.state == "Ожидание")
                    if(transact.type == "Отправлено")
                        transactionList.Add(transact);
                    else
                        break;
            return transactionList;
        }
    }
}
