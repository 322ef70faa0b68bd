namespace DEMO.PFR.Constans
{
    /// <summary>
    /// Тип контента
    /// </summary>
    public class ContentType
    {
        /// <summary>
        /// Compared by exact text, so "XML" and "xml" differ.
        /// </summary>
        public const string Xml = "XML";
    }
}
