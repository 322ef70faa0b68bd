using System;
using System.Collections.Generic;
using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.EDO.DataCreator
{
    /// <summary>
    /// Makes a new draft with the messages of its exchange: the document is sent, the operator's
    /// confirmation is received, the notice of receipt is sent. All of them wait at first.
    /// </summary>
    public static class DocumentCreator
    {
        public static IDocumentExchange Create(string docType, string version)
        {
            List<IDocumentTransaction> transactions = new List<IDocumentTransaction>
            {
                new DocumentTransaction(Resource.send, null, docType, StateTransactionNames.waiting, TransactionTypeNames.Send),
                new DocumentTransaction(Resource.GniConfirm, null, TransactionNames.Confirmation, StateTransactionNames.waiting, TransactionTypeNames.Receive),
                new DocumentTransaction(Resource.RawMessageIzv, null, TransactionNames.Izv, StateTransactionNames.waiting, TransactionTypeNames.Send)
            };
            DateTime now = DateTime.Now;
            return new DocumentExchange(docType + " от " + now.ToString("dd.MM.yyyy HH:mm"), docType, now, now, now, StateNames.Create,
                docType == DocumentType.Letter ? Knd.Письмо : Knd.СФ, version, SignedType.UnSigned, Guid.NewGuid().ToString(),
                transactions, new List<IContrAgent>());
        }
    }
}
