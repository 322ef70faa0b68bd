namespace EDO.Properties {
    /// <summary>The module's own images (blank placeholders) and receipt texts, from Resources.resx.</summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("EDO.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap СФ { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("СФ"); } }
        internal static System.Drawing.Bitmap Letter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Letter"); } }
        internal static System.Drawing.Bitmap Xml24x24 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Xml24x24"); } }
        internal static System.Drawing.Bitmap newmessageout { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("newmessageout"); } }
        internal static System.Drawing.Bitmap End { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("End"); } }
        internal static System.Drawing.Bitmap processDocument { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("processDocument"); } }
        internal static System.Drawing.Bitmap processLetter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("processLetter"); } }

        internal static string ReceiptDocument { get { return ResourceManager.GetString("ReceiptDocument"); } }
        internal static string ReceiptConfirmation { get { return ResourceManager.GetString("ReceiptConfirmation"); } }
        internal static string ReceiptIzv { get { return ResourceManager.GetString("ReceiptIzv"); } }
    }
}
