using System;

namespace DEMO.FNS.Common
{
    /// <summary>
    /// Верификация ключа.
    /// </summary>
    public interface IVerification
    {
        /// <summary>
        /// Кто выдал. 
        /// </summary>
        string subject { get; }

        /// <summary>
        /// Краткие сведения о том кто выдал.
        /// </summary>
        string credentials { get; }

        /// <summary>
        /// Наименование отпечатка.
        /// </summary>
        string prints { get; }

        /// <summary>
        /// Дата создания сертификата.
        /// </summary>
        DateTime createDate { get; }

        /// <summary>
        /// Дата окончания действия сертификата.
        /// </summary>
        DateTime endDate { get; }

        /// <summary>
        /// Наименование ключа (закрытого)
        /// </summary>
        string open { get; }
    }
}
