/*
 * Shows the messages and packs of the exchange chosen in the document grid, in two grids of its
 * own. The constructor subscribes to the selection event, and SetView captions both grids and
 * places them in the view's exchange and docx areas, so a selection published before SetView finds
 * no view. Each event rebinds both grids and the header, and a null exchange clears them.
 */
using System.Collections.Generic;
using DEMO.Infrastructure.Module;
using DEMO.PFR.Common;
using DEMO.PFR.Events;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.PFR.View
{
    /// <summary>Fills the details of the exchange selected: its messages and its packs.</summary>
    public class TabDocExSpacePresenter
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private ITabDocExSpace _view;
        private GridViewBase _transactions = new GridViewBase();
        private GridViewBase _packs = new GridViewBase();

        public TabDocExSpacePresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshDocument);
        }

        public void SetView(ITabDocExSpace view)
        {
            _view = view;
            // Captions are hooked before the grids are shown and bound, because they are set only
            // as columns are added.
            ColumnCaptions.Apply(_transactions.grid);
            ColumnCaptions.Apply(_packs.grid);
            _view.exchange.Show(_transactions);
            _view.docx.Show(_packs);
        }

        private void OnRefreshDocument(object sender, SelectedChangedDocEventArgs e)
        {
            // Copies are bound: a grid ignores the list it already shows, and the activities
            // change the messages in place.
            _view.header.Text = e.Data == null ? "" : e.Data.Header + " " + e.Data.ID;
            _transactions.grid.DataSource = e.Data == null ? null : new List<IDocumentTransaction>(e.Data.DocumentTransactions);
            _packs.grid.DataSource = e.Data == null ? null : new List<IDocumentPack>(e.Data.DocumentPack);
        }
    }
}
