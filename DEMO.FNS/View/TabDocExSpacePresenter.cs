/*
 * Hosts a document-exchange view and a history view in one tab, and keeps the tab's state label
 * and header in step with the selected document. The constructor subscribes to
 * SelectedChangedDocEventArgs through the event aggregator, while the handler writes to _view, so
 * SetView must run before the first event arrives. SetView builds each child presenter and view
 * and shows them in the view's exchange and history containers.
 */
using DEMO.FNS.Events;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using System;
using System.Drawing;

namespace DEMO.FNS.View
{
	public class TabDocExSpacePresenter
	{
		#region Поля класса
		
		private readonly IServiceLocator _serLoc;
		private readonly IItemLocator _itemLoc;
		private DocumentExchangeView _docExchange;
		private History _history;
		private ITabDocExSpace _view;

		#endregion
		#region Конструкторы

		public TabDocExSpacePresenter(IServiceLocator serLoc, IItemLocator itemLoc)
		{
			_serLoc = serLoc;
			_itemLoc = itemLoc;

			_serLoc.GetService<IEventAggregator>().GetSubscription<SelectedChangedDocEventArgs>().Subscribe(new EventHandler<SelectedChangedDocEventArgs>(OnRefreshHistoreDocuments));
		}
		#endregion
		#region Методы класса

		public void SetView(ITabDocExSpace view)
		{
			_view = view;

			// Each SetView call creates a new pair of child presenters and views.
			IDocumentExchangeViewPresenter<IDocumentExchangeView> docExp = new DocumentExchangeViewPresenter(_serLoc, _itemLoc);
			_docExchange = new DocumentExchangeView(docExp);
			_view.exchange.Show(_docExchange);

			HistoryPresenter histPresenter = new HistoryPresenter(_serLoc, _itemLoc);
			_history = new History(histPresenter);
			_view.history.Show(_history);
		}

		/// <summary>
		/// The two checks are independent. A null Data changes nothing, and any state other than
		/// "Завершен" takes the second branch.
		/// </summary>
		private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
		{
		    if (e.Data != null && e.Data.State == "Завершен")
		    {
		        _view.state.ForeColor = Color.Green;
		        // The header is shown only on an exact match with this literal, including its
		        // embedded line break and tabs. Any other header is cleared, while the state text
		        // is "Принят" in both cases.
		        if (e.Data.Header == "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)")
		        {
		            _view.state.Text = "Принят";
		            _view.header.Text = e.Data.Header;
		        }
		        else
		        {
		            _view.state.Text = "Принят";
		            _view.header.Text = "";
		        }
		    }
		    // For other states the label turns black and displays the document's Header rather
		    // than its State.
		    if (e.Data != null && e.Data.State != "Завершен")
		    {
		        _view.header.Text = "";
                _view.state.ForeColor = Color.Black;
                _view.state.Text = e.Data.Header;
		    }
		   
		}
		#endregion
	}
}
