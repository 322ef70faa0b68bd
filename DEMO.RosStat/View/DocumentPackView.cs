/*
 * Grid of an exchange's file packs showing type, signature, file name and state. The columns are
 * bound before the view is handed to the presenter.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>The files of the selected exchange.</summary>
    public class DocumentPackView : GridViewBase, IDocumentPackView
    {
        public DocumentPackView(IViewPresenter<DocumentPackView> presenter)
        {
            GridColumns.Bind(grid, "Type", "Тип", "SignedType", "Подпись", "Name", "Файл", "State", "Состояние");
            presenter.SetView(this);
        }
    }
}
