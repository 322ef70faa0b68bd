namespace DEMO.EDO.Common
{
    /// <summary>Kind codes of the documents (IDocumentExchange.Knd).</summary>
    public static class Knd
    {
        public const int СФ = 1;

        public const int Письмо = 2;
    }
}
