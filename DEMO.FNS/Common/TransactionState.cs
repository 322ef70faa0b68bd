namespace DEMO.FNS.Common
{
    /// <summary>Состояние транзакции, пока ответ не получен.</summary>
    public enum TransactionState
    {
        Ожидание
    }
}
