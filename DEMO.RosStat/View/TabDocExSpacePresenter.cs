/*
 * Fills a view's exchange and docx workspaces with new exchange and pack views, each with its own
 * presenter over the shared locators, and keeps the view's header label in step with document
 * selection events from the event aggregator.
 */
using System;
using DEMO.RosStat.View;
using DEMO.Utility.Services;
using DEMO.Services;
using DEMO.RosStat.Events;
using System.Drawing;

namespace DEMO.RosStat.View
{
    public class TabDocExSpacePresenter
    {
        private IServiceLocator _serLoc;
        private DEMO.Utility.IItemLocator _itemLoc;
        private ITabDocExSpace _view;
        private DocumentExchangeView _docExchange;

        /// <summary>
        /// The subscription starts here, but the handler reads _view, so SetView must run before
        /// the first selection event arrives.
        /// </summary>
        public TabDocExSpacePresenter(IServiceLocator serLoc, Utility.IItemLocator itemLoc) 
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _serLoc.GetService<IEventAggregator>()
                .GetSubscription<SelectedChangedDocEventArgs>()
                    .Subscribe(OnRefreshHistoreDocuments);
        }

        public void SetView(ITabDocExSpace view) 
        {
            _view = view;
            // Each call builds fresh views and presenters, so calling SetView again shows new
            // instances in both workspaces.
            _view.exchange.Show(new DocumentExchangeView(new DocumentExchangeViewPresenter(_serLoc, _itemLoc)));
            _view.docx.Show(new DocumentPackView(new DocumentPackViewPresenter(_serLoc, _itemLoc)));
        }

        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e) 
        {
            // Only the three listed states show the report type, in black; a null Data or any
            // other state clears the text and leaves the colour as it was.
            if (e.Data != null &&
                (e.Data.State == "Завершен" || e.Data.State == "Отправлен/Принят" ||
                e.Data.State == "Подписан")) 
            {
                _view.header.ForeColor = Color.Black;
                _view.header.Text = e.Data.ReportType;
            }
            else
                _view.header.Text = "";

        }
    }
}
