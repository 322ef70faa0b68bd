#region namespaces

using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

using DEMO.RosStat.Events;
#endregion

namespace DEMO.RosStat.View
{
    /// <summary>
    /// Представление пакетов документов
    /// </summary>
    public class DocumentPackViewPresenter : IViewPresenter<DocumentPackView>
    {
        #region private members

        /// <summary>
        /// Проедставление
        /// </summary>
        private DocumentPackView _view;

        /// <summary>
        /// Локатор Сервиса
        /// </summary>
        private IServiceLocator _serLoc;

        /// <summary>
        /// Локатор объектов
        /// </summary>
        private IItemLocator _itemLoc;
        #endregion

        #region ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="serLoc">Локатор сервисов</param>
        /// <param name="itemLoc">Локатор элементов</param>
        public DocumentPackViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;

            IEventAggregator eventAggregator = _serLoc.GetService<IEventAggregator>();
            // This presenter and the exchange history presenter react to the same selection event,
            // so both grids follow one selected document.
            eventAggregator.GetSubscription<SelectedChangedDocEventArgs>().Subscribe(OnRefreshHistoreDocuments);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Установка представления
        /// </summary>
        /// <param name="view">Представление</param>
        public void SetView(DocumentPackView view)
        {
            _view = view;
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Обрабатывет событие выбора описателя документа
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Данные события</param>
        private void OnRefreshHistoreDocuments(object sender, SelectedChangedDocEventArgs e)
        {
            // Without data, the grid is unbound and not left showing the previous document's pack.
            if (e.Data != null)
            {
                // The pack is bound as it is, with no filtering or row coloring, unlike the
                // exchange history grid.
                _view.grid.DataSource = e.Data.DocumentPack;
                _view.grid.Refresh();
            }
            else
                _view.grid.DataSource = null;
        }
        #endregion
    }
}
