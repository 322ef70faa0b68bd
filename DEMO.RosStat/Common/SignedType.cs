/*
 * Two signature status strings: successful and unchecked.
 */
namespace DEMO.RosStat.Common
{
    public class SignedType
    {
        public const string Signed = "Успешно";
        public const string UnSigned = "Непроверен";
    }
}
