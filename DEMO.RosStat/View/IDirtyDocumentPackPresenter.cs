/*
 * Presenter contract for DirtyDocumentPackView, called with the Document that becomes selected.
 */
namespace DEMO.RosStat.View
{
    public interface IDirtyDocumentPackPresenter : IViewPresenter<DirtyDocumentPackView>
    {
        void OnSetSelectedDocument(Document document);
    }
}
