using DEMO.Infrastructure.Module;
using DEMO.Utility;

namespace DEMO.EDO.View
{
    /// <summary>Import of a document from a file: OK keeps the document under "edo:Document", cancel drops it.</summary>
    public class ImportFakeView : ImportFakeViewBase, IImportFakeView
    {
        public ImportFakeView(ImportFakeViewPresenter presenter, IItemLocator itemLoc)
            : base(presenter.SetDocument, () => { itemLoc.Remove("edo:Document"); presenter.CloseView(); })
        {
            grid.CellClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    presenter.GetDocType(sender, e);
            };
            presenter.SetView(this);
        }
    }
}
