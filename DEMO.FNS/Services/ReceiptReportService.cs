/*
 * Shows a modal receipt window for a document transaction. GetReport picks a text template or a
 * fixed image by the transaction header and stores it in a field. FormShow or FormShowWithImage
 * then opens ReceiptView with that field and blocks until the window closes.
 */
namespace DEMO.FNS.Services
{
    using System.Drawing;

    using Common;
    using Resources = global::FNS.Properties.Resources;
    using View;

    public class ReceiptReportService
    {
        /// <summary>
        /// Both fields keep their last value between calls; each case sets the field its show
        /// method reads just before calling it.
        /// </summary>
        string infoTextKey = "";
        Image infoImage = null;

        public ReceiptReportService()
        {
        }
            
        public void GetReport(IDocumentTransaction transaction, IDocument doc)
        {
            // The unbraced if governs the whole switch, so a transaction whose state equals the
            // name of TransactionState.Ожидание shows nothing, and so does a header without a
            // case. Each of the five headers also appears wrapped as "Извещение о получении
            // (...)", and the wrapped form takes the same branch as the plain one.
            if(transaction.state != TransactionState.Ожидание.ToString())
            switch (transaction.header)
            {
                case "Подтверждение о дате получения":
                    // Resources.Confirm receives the header as argument 0 and the full DateStart
                    // as argument 1.
                    infoTextKey = string.Format(Resources.Confirm, "Подтверждение о дате получения", doc.DateStart);
                    FormShow();
                    break;
                case "Извещение о получении (Подтверждение о дате получения)":
                    infoTextKey = string.Format(Resources.Confirm, "Извещение о получении (Подтверждение о дате получения)", doc.DateStart);
                    FormShow();
                    break;
                case "Извещение о получении":
                    // Remove(10) keeps the date part (dd.MM.yyyy) of the culture-formatted date
                    // and time. The text must be at least 10 characters long, or Remove throws
                    // ArgumentOutOfRangeException.
                    infoTextKey = string.Format(Resources.Izv, "Извещение о получении", doc.DateStart.ToString().Remove(10));
                    FormShow();
                    break;
                case "Извещение о получении (Извещение о получении)":
                    infoTextKey = string.Format(Resources.Izv, "Извещение о получении (Извещение о получении)", doc.DateStart.ToString().Remove(10));
                    FormShow();
                    break;
                case "Извещение о вводе":
                    // Receipt gets three arguments: the header, the first ten characters of
                    // DateStart's text and DateStart itself, so the template can show the date
                    // alone as well as the full value.
                    infoTextKey = string.Format(Resources.Receipt, "Извещение о вводе", doc.DateStart.ToString().Remove(10),
                        doc.DateStart);
                    FormShow();
                    break;
                case "Извещение о получении (Извещение о вводе)":
                    infoTextKey = string.Format(Resources.Receipt, "Извещение о получении (Извещение о вводе)", doc.DateStart.ToString().Remove(10),
                        doc.DateStart);
                    FormShow();
                    break;
                case "Квитанция о приеме":
                    // The image cases ignore doc and show a fixed resource picture.
                    infoImage = Resources.квитанция_о_приеме_фнс;
                    FormShowWithImage();
                    break;
                case "Извещение о получении (Квитанция о приеме)":
                    infoImage = Resources.квитанция_о_приеме_фнс;
                    FormShowWithImage();
                    break;
                case "Ответ налогового органа":
                    infoImage = Resources.otvet_NO;
                    FormShowWithImage();
                    break;
                case "Извещение о получении (Ответ налогового органа)":
                    infoImage = Resources.otvet_NO;
                    FormShowWithImage();
                    break;
            }
        }
        private void FormShow()
        {
            ReceiptView reciptView = new ReceiptView(infoTextKey);
            reciptView.ShowDialog();
        }
        private void FormShowWithImage()
        {
            ReceiptView reciptView = new ReceiptView(infoImage);
            reciptView.ShowDialog();
        }
    }
}
