/*
 * Loads the shared images and texts from resources embedded in this assembly, looked up by full
 * manifest name through Open. Every image property goes through Blank, and Request_html reads
 * Request.html. Nothing is cached, so each access repeats the read and the decode.
 */
using System.Drawing;
using System.IO;

namespace DEMO.Resources.Properties
{
    /// <summary>
    /// The shared images and texts of the modules. The art is a placeholder: every image is the
    /// same blank picture (Blank.png); each access returns a new Bitmap.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Each property hands its caller a private copy. CreateStepSignPresenter calls
        /// MakeTransparent on GniSend and GniRest, which changes only its own copies, and the
        /// caller owns the disposal of each copy.
        /// </summary>
        public static Bitmap AcceptedImage { get { return Blank(); } }
        public static Bitmap Check { get { return Blank(); } }
        public static Bitmap Created { get { return Blank(); } }
        public static Bitmap Deleted { get { return Blank(); } }
        public static Bitmap Crypted { get { return Blank(); } }
        public static Bitmap MessageSent { get { return Blank(); } }
        public static Bitmap Unsigned { get { return Blank(); } }
        public static Bitmap GniConfirm { get { return Blank(); } }
        public static Bitmap GniLogRest { get { return Blank(); } }
        public static Bitmap RawMessageIzv { get { return Blank(); } }
        public static Bitmap GniRest { get { return Blank(); } }
        public static Bitmap GniSend { get { return Blank(); } }
        public static Bitmap OutMessage { get { return Blank(); } }
        public static Bitmap processing { get { return Blank(); } }
        public static Bitmap send { get { return Blank(); } }
        public static Bitmap TaxXml16x16 { get { return Blank(); } }
        public static Bitmap Упрощенка_файл { get { return Blank(); } }
        public static Bitmap Упрощенка_титул { get { return Blank(); } }
        public static Bitmap Имущество_файл { get { return Blank(); } }
        public static Bitmap Имущество_титул { get { return Blank(); } }
        public static Bitmap Имущество_раздел1 { get { return Blank(); } }
        public static Bitmap Имущество_раздел2 { get { return Blank(); } }
        public static Bitmap имущество_раздел3 { get { return Blank(); } }
        public static Bitmap НДС_файл { get { return Blank(); } }
        public static Bitmap НДС_Титул { get { return Blank(); } }
        public static Bitmap НДС_Раздел1 { get { return Blank(); } }
        public static Bitmap обращениеНалогоплательщикаФНС { get { return Blank(); } }
        public static Bitmap Расчет_ФСС { get { return Blank(); } }
        public static Bitmap Расчет_ФСсС_раздел1 { get { return Blank(); } }
        public static Bitmap РасчетФСС_раздел2 { get { return Blank(); } }

        /// <summary>The page of a taxpayer's request (HTML).</summary>
        public static string Request_html
        {
            get
            {
                // Reads the whole page on every access. StreamReader honours a byte-order mark and
                // otherwise decodes UTF-8; disposing the reader also closes the stream.
                using (StreamReader reader = new StreamReader(Open("DEMO.Resources.Request.html")))
                    return reader.ReadToEnd();
            }
        }

        private static Bitmap Blank()
        {
            // A GDI+ Bitmap built from a stream needs that stream for its whole lifetime. The
            // returned copy stays valid after the using blocks dispose the stream and the first
            // bitmap.
            using (Stream stream = Open("DEMO.Resources.Blank.png"))
            using (Bitmap bitmap = new Bitmap(stream))
                return new Bitmap(bitmap);
        }

        /// <summary>
        /// For an unknown name GetManifestResourceStream returns null, and the StreamReader or
        /// Bitmap built on it then throws.
        /// </summary>
        private static Stream Open(string name)
        {
            return typeof(Resource).Assembly.GetManifestResourceStream(name);
        }
    }
}
