/*
 * The document view exposes one grid, and its presenter, bound through SetView, handles a chosen
 * document and paints grid rows.
 */
using System.Windows.Forms;

using  DEMO.FNS.Common;
using DEMO.FNS.Services;
using DEMO.FNS.Repository;


namespace DEMO.FNS.View
{
    public interface IDocumentView
    {
        DataGridView grid { get; }
    }

    public interface IDocumentViewPresenter<T>
    {
        void SetView(T view);
        void ShowSetDocument();
        void OnSelectedDocument(IDocument doc);
        /// <summary>
        /// The signature matches DataGridView.RowPrePaint, so the method can be attached directly
        /// as that event's handler.
        /// </summary>
        void SetImage(object sender, DataGridViewRowPrePaintEventArgs e);
    }
}
