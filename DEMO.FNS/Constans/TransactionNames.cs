namespace DEMO.FNS.Constans
{
    /// <summary>
    /// Each message name has a receipt-notice counterpart: the IzvReceive text followed by the
    /// message text in parentheses. For example, IzvEnter pairs with IzvReceiveIzvEnter. Changing a
    /// message text without also changing its pair breaks this pattern.
    /// </summary>
    public class TransactionNames
    {
                    //Подтверждение о дате получения
        public const string DateTimeSendConfirmation = "Подтверждение о дате получения";
        //Извещение о получении (Подтверждение о дате получения)
        public const string IzvReceiveConfirmDate = "Извещение о получении (Подтверждение о дате получения)";
        //Извещение о получении
        public const string IzvReceive = "Извещение о получении";
        //Извещение о получении (Извещение о получении)
        public const string IzvReceiveIzvRec = "Извещение о получении (Извещение о получении)";
        //Извещение о вводе
        public const string IzvEnter = "Извещение о вводе";
        //Извещение о получении (Извещение о вводе)
        public const string IzvReceiveIzvEnter = "Извещение о получении (Извещение о вводе)";
        //Ответ налогового органа
        public const string Answer = "Ответ налогового органа";
        //Извещение о получении (Ответ налогового органа)
        public const string IavReceiveAnswer = "Извещение о получении (Ответ налогового органа)";
        //Квитанция о приеме
        public const string ReceiveReceipt =  "Квитанция о приеме";
        //Извещение о получении (Квитанция о приеме)
        public const string IzvReceiveRec = "Извещение о получении (Квитанция о приеме)";
        
    }
}
