/*
 * Two helpers choose which transactions of an exchange to process: one picks those to receive and
 * one picks those to send. Each returns a new list, possibly empty, and leaves the exchange
 * unchanged.
 */
using System.Collections.Generic;

using DEMO.EDO.Constans;

namespace DEMO.EDO.Common
{
    public class GetTransactionForReceive
    {
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> _getDocTransList = new List<IDocumentTransaction>();
            foreach (IDocumentTransaction trans in doc.DocumentTransactions)
            {
                // The else belongs to the inner if: entries that are not waiting are skipped, a
                // waiting entry of the other type stops the scan, and matching waiting entries are
                // kept. Example: for sent, waiting receive, waiting receive, waiting send, waiting
                // receive, the result is the two middle receive entries.
                if (trans.state == StateTransactionNames.waiting)
                    if (trans.type == StateTransactionNames.receive)
                        _getDocTransList.Add(trans);
                    else
                        break;
            }
            
            return _getDocTransList;
        }
    }

    public class GetTransactionForSend
    {
        public List<IDocumentTransaction> GetTransaction(IDocumentExchange doc)
        {
            List<IDocumentTransaction> _getDocTransList = new List<IDocumentTransaction>();
            foreach (IDocumentTransaction trans in doc.DocumentTransactions)
            {
                // Same rule as the receive helper, with send as the wanted type.
                if (trans.state == StateTransactionNames.waiting)
                    if (trans.type == StateTransactionNames.send)
                        _getDocTransList.Add(trans);
                    else
                        break;
            }
            
            return _getDocTransList;
        }
    }
}
