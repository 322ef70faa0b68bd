/*
 * Two display strings used as signing outcome values.
 */
namespace DEMO.EDO.Common
{
    public class SignedType
    {
        public const string Signed = "Успешно";
        public const string UnSigned = "Непроверен";
    }
}
