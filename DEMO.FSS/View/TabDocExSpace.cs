/*
 * Tabbed details of the selected exchange. InitializeComponent adds the "Пакеты" tab and keeps its
 * workspace as docx, which is why it runs before the presenter receives the view.
 */
using CompositeUI;
using DEMO.Infrastructure.Module;

namespace DEMO.FSS.View
{
    /// <summary>Сведения о выбранном обмене: вкладки сообщений и пакетов.</summary>
    public class TabDocExSpace : TabDocExSpaceBase, ITabDocExSpace
    {
        private IWorkspace _docx;

        public TabDocExSpace(TabDocExSpacePresenter presenter)
        {
            InitializeComponent();
            presenter.SetView(this);
        }

        public IWorkspace docx
        {
            get { return _docx; }
        }

        private void InitializeComponent()
        {
            _docx = AddTab("Пакеты");
        }
    }
}
