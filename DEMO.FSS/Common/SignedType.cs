/*
 * String constants for a signing result, one for success and one for not yet checked.
 */
namespace DEMO.FSS.Common
{
    public class SignedType
    {
        public const string Signed = "Успешно";
        public const string UnSigned = "Непроверен";
    }
}
