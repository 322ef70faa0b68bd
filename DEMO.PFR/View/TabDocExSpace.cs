/*
 * Detail pane for a selected exchange. The constructor adds a document-packs tab and keeps its
 * workspace, exposed as docx, before calling SetView, so the presenter already finds docx set.
 */
using CompositeUI;
using DEMO.Infrastructure.Module;

namespace DEMO.PFR.View
{
    /// <summary>Подробности выбранного документооборота: сообщения и пакеты.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        private IWorkspace _docx;

        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            _docx = AddTab("Пакеты документов");
            presenter.SetView(this);
        }

        public IWorkspace docx
        {
            get { return _docx; }
        }
    }
}
