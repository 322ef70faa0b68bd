/*
 * Appends history entries to a document. AddRecord maps the event type to an icon and a text
 * prefix, stamps the entry with the current time and adds it to the document's own History list.
 * GetHistory hands that list back unchanged.
 */
namespace DEMO.FNS.Services
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Common;
    using Resources.Properties;

    public class HistoryManager : IHistoryManager
    {
        #region Constructor
            
        public HistoryManager()
        {
        }
        #endregion
        #region IHistoryManager Members

        /// <summary>
        /// The entry text is the prefix followed by doc.Header; for example, a Delete on a document
        /// headed "Q1" gives "Удален: Q1".
        /// </summary>
        public void AddRecord(IDocument doc, HistoryType type)
        {
            IDocumentHistory documentHistory = null;

            switch (type)
            {
                case HistoryType.Create:
                    // tempBitmap is declared in this section, but switch sections share one scope,
                    // so later sections reuse the variable and assign it before use. Each icon is
                    // copied into a new Bitmap before MakeTransparent, so the change lands on the
                    // copy.
                    Bitmap tempBitmap = new Bitmap(Resource.Created);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Создан: " + doc.Header);
                    break;
                case HistoryType.Signed:
                     tempBitmap = new Bitmap(Resource.Unsigned);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Подписан: " + doc.Header);
                    break;
                case HistoryType.Import:
                     // Import reuses the Create icon and differs from it only in its text.
                     tempBitmap = new Bitmap(Resource.Created);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Импортирован: " + doc.Header);
                    break;
                case HistoryType.InCrypted:
                     tempBitmap = new Bitmap(Resource.Crypted);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Зашифрован: " + doc.Header);
                    break;
                case HistoryType.Delete:
                     tempBitmap = new Bitmap(Resource.Deleted);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Удален: " + doc.Header);
                    break;
                 case HistoryType.Send:
                     tempBitmap = new Bitmap(Resource.MessageSent);
                    tempBitmap.MakeTransparent();
                    documentHistory = new DocumentHistory(tempBitmap, DateTime.Now, "Отправлен: " + doc.Header);
                    break; 
                // A type without a case leaves documentHistory null, so the check below adds
                // nothing and the document is not touched.
                default:
                    break;
            }

            if (documentHistory != null) doc.History.Add(documentHistory);
        }

        /// <summary>
        /// Returns the document's own list, so changes made by the caller show up in the document's
        /// history.
        /// </summary>
        public List<IDocumentHistory> GetHistory(IDocument doc)
        {
            return doc.History;
        }


        #endregion
    }
}
