using System.Windows.Forms;
using DEMO.EDO.Common;
using DEMO.Infrastructure.Module;
using DEMO.Utility;

namespace DEMO.EDO.View
{
    /// <summary>
    /// Import of a document from a file: the dialog holds the document while it is open and OK
    /// gives it back under "edo:Document", so Отмена or its × imports nothing.
    /// </summary>
    public class ImportFakeView : ImportFakeViewBase, IImportFakeView
    {
        public ImportFakeView(ImportFakeViewPresenter presenter, IItemLocator itemLoc)
            : base(presenter.SetDocument, presenter.CloseView)
        {
            grid.CellClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    presenter.GetDocType(sender, e);
            };
            IDocumentExchange doc = itemLoc.GetItem<IDocumentExchange>("edo:Document");
            itemLoc.Remove("edo:Document");
            foreach (Control control in Controls)
                if (control.Text == "OK")
                    control.Click += (sender, e) => itemLoc.Add(doc, "edo:Document");
            presenter.SetView(this);
        }
    }
}
