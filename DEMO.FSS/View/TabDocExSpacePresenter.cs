/*
 * Fills the document details area: SetView puts new exchange and pack views into the view's two
 * workspaces, and each published selection change rewrites the header and state labels.
 */
using DEMO.FSS.Events;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.FSS.View
{
    /// <summary>Заголовок и состояние выбранного обмена, его сообщения и пакеты.</summary>
    public class TabDocExSpacePresenter : IViewPresenter<ITabDocExSpace>
    {
        private IServiceLocator _serLoc;
        private ITabDocExSpace _view;

        public TabDocExSpacePresenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            // The handler writes to _view, so SetView must run before the first selection is
            // published.
            _serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(ITabDocExSpace view)
        {
            _view = view;
            _view.exchange.Show(new DocumentExchangeView(new DocumentExchangeViewPresenter(_serLoc)));
            _view.docx.Show(new DocumentPackView(new DocumentPackViewPresenter(_serLoc)));
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // A null Data blanks both labels; Month "Март" gives "... ФСС РФ март", followed by
            // Yaer and "г.".
            _view.header.Text = e.Data == null ? "" : "Расчет Форма-4 ФСС РФ " + e.Data.Month.ToLower() + " " + e.Data.Yaer + " г.";
            _view.state.Text = e.Data == null ? "" : e.Data.State;
        }
    }
}
