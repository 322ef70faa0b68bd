using System;

namespace DEMO.FNS.Constans
{
    /// <summary>
    /// Типы ФНС документов
    /// </summary>
    [Flags]
    enum DocumentType
    {
        /// <summary>
        /// Налоговая декларация
        /// </summary>
        TaxHelp = 0,

        /// <summary>
        /// Выписка операций
        /// </summary>
        ExtractOperations = 1,

        /// <summary>
        /// Список деклараций, сданных на бумаге
        /// </summary>
        ListTaxeDeclarations = 2,

        /// <summary>
        /// Акт сверки
        /// </summary>
        ActReconciliation = 3,

        /// <summary>
        /// Запрос справки об исполнении налогоплательщиком обязанности по уплате налогов
        /// </summary>
        RequestHelp = 4
    }
}
