using DEMO.Infrastructure.Module;
using DEMO.Utility;

namespace DEMO.EDO.View
{
    /// <summary>Import of a document from a file: its presenter holds the document while it is open.</summary>
    public class ImportFakeView : ImportFakeViewBase, IImportFakeView
    {
        public ImportFakeView(ImportFakeViewPresenter presenter, IItemLocator itemLoc)
            : base(presenter.SetDocument, presenter.CloseView)
        {
            grid.CellClick += presenter.GetDocType;
            presenter.SetView(this);
        }
    }
}
