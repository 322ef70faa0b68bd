using System.Collections.Generic;
using DEMO.FNS.Common;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
    /// <summary>
    /// Представление формы открытия созданного документа
    /// </summary>
    public class SelectCreatedDocPresenter : ISelectCreatedDocPresenter<ISelectCreatedDoc>
    {
        /// <summary>
        /// Ссылка на репозиторий
        /// </summary>
        private IStaticRepository<IDocumentInfo> _repository;

        /// <summary>
        /// Ссылка на сервис сервисов
        /// </summary>
        private IServiceLocator _serLoc;

        /// <summary>
        /// Ссылка на сервис отображения
        /// </summary>
        private IShowService _showSer;

        /// <summary>
        /// Выбранная информация о документе
        /// </summary>
        private IDocumentInfo _docInfo;

        /// <summary>
        /// Ссылка на хранилище объектов
        /// </summary>
        private IItemLocator _itemLoc;
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public SelectCreatedDocPresenter(IStaticRepository<IDocumentInfo> repository, IServiceLocator serLoc,
            IItemLocator itemLoc)
        {
            _repository = repository;
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }

        /// <summary>
        /// Задать представление формы
        /// </summary>
        public void SetView(ISelectCreatedDoc view)
        {
            // Clear any selection left from an earlier opening, so closing this form without
            // choosing leaves no selected document under this key.
            _itemLoc.Remove("fns:SelectedDocumentInfo");
            view.dataGridView.DataSource = _repository.GetAll();
            // The demo notice is modal, so SetView does not return until the user dismisses it.
            System.Windows.Forms.MessageBox.Show("В демо-версии представлен ограниченный набор форм.", "Фельдъегерь 3.0",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Закрыть форму
        /// </summary>
        public void CloseView()
        {
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        /// <summary>
        /// Задать выбранный тип документа
        /// </summary>
        public void SetSelectedDocument(IDocumentInfo doc)
        {
            _docInfo = doc;            
        }

        /// <summary>
        /// Выбрать определенный документ из созданных
        /// </summary>
        public void SelectDocument()
        {
            // Store the selection before closing. It is whatever SetSelectedDocument last
            // received, or null if that was never called.
            _itemLoc.Add(_docInfo, "fns:SelectedDocumentInfo");
            CloseView();

        }
    }
}
