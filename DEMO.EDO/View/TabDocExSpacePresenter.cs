/*
 * Fills the document details tab. The constructor subscribes to selection-change events, and
 * SetView stores the view and embeds a document exchange view built from the same service and item
 * locators. Each later selection of a document rewrites the header and status labels.
 */
using System.Drawing;
using DEMO.EDO.Constans;
using DEMO.EDO.Events;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.EDO.View
{
    public class TabDocExSpacePresenter
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private ITabDocExSpace _view;

        public TabDocExSpacePresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            // The handler writes to _view, so SetView must run before the first selection change.
            _serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(ITabDocExSpace view)
        {
            _view = view;
            // The nested presenter gets this presenter's locators, so it reads the same shared
            // items and services.
            _view.exchange.Show(new DocumentExchangeView(new DocumentExchangeViewPresenter(_serLoc, _itemLoc)));
        }

        /// <summary>With no document the labels keep what they showed.</summary>
        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            if (e.Data != null)
            {
                _view.header.Text = e.Data.Header;
                _view.state.Text = "Статус: " + e.Data.State;
                // Only the StateNames.Send state shows green; any other state shows black.
                _view.state.ForeColor = e.Data.State == StateNames.Send ? Color.Green : Color.Black;
            }
        }
    }
}
