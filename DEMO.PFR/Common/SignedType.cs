/*
 * Text values describing a document's signature check result.
 */
namespace DEMO.PFR.Common
{
    /// <summary>
    /// Типы подписи
    /// </summary>
    public class SignedType
    {
        public const string Signed = "Успешно"; 

        public const string UnSigned = "Непроверен";
    }
}
