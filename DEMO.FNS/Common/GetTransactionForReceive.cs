using System.Collections.Generic;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Фабрика для получения транзакций (документов обмена) для приема
    /// </summary>
    public class GetTransactionForReceive
    {
        public List<IDocumentTransaction> GetTransaction(IDocument doc) // возвращает транзакции с состоянием 'Ожидание', типом передачи 'Получено' - для приема
        {
            List<IDocumentTransaction> result = new List<IDocumentTransaction>();

            foreach (IDocumentTransaction docExch in doc.DocumentExchange)
            {
                // The else belongs to the inner if. A waiting entry of another type ends the scan,
                // while entries no longer waiting are skipped. The result is never null.
                if (docExch.state == "Ожидание")
                    if (docExch.type == "Получено")
                        result.Add(docExch);
                    else
                        break;
            }
            return result;
        }
    }
}
