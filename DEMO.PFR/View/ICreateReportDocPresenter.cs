/*
 * Presenter contract for CreateReportDoc, which wires Отмена to CloseView, OK to DocumentView and
 * each row's pre-paint to GetImage.
 */
using System.Windows.Forms;
using DEMO.PFR.Common;

namespace DEMO.PFR.View
{
    public interface ICreateReportDocPresenter
    {
        void SetView(CreateReportDoc view);
        void CloseView();
        void DocumentView();
        void SetSelectedDocument(IDocumentDefault defDoc);
        void SelectDocument();
        void GetImage(DataGridViewRowPrePaintEventArgs e);
    }
}
