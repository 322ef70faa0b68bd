using System.Windows.Forms;
using DEMO.Infrastructure.Module;
using DEMO.Utility;

namespace DEMO.PFR.View
{
    /// <summary>Импорт пачки из файла; OK закрывает окно с результатом OK.</summary>
    public class ImportFakeView : ImportFakeViewBase, IImportFakeView
    {
        public ImportFakeView(ImportFakeViewPresenter presenter, IItemLocator itemLoc)
            : base(presenter.CloseView, presenter.CloseView)
        {
            // After the presenter has closed the dialog, the caller is told it ended with OK.
            foreach (Control control in Controls)
                if (control.Text == "OK")
                    control.Click += (sender, e) => DialogResult = DialogResult.OK;
            presenter.SetView(this);
        }
    }
}
