/*
 * Single content-type label constant.
 */
namespace DEMO.EDO.Constans
{
    public class ContentType
    {
        public const string Xml = "XML";
    }
}
