/*
 * Backs the report-form creation dialog: the constructor takes the show service and the static
 * document repository from the service locator and adds one form entry. GetAllDocument returns the
 * repository's contents, and Select opens a CreateDocumentView for the chosen document.
 */
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.RosStat.Repository;
using DEMO.RosStat.View;
using DEMO.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.RosStat
{
    public class CreateDocumentPresenter : ICreateDocumentPresenter
    {
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        private StaticDocumentRepository _repository;
        private IItemLocator _itemLoc;
        public CreateDocumentPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _showSer = _serLoc.GetService<IShowService>();
            _repository = _serLoc.GetService<StaticDocumentRepository>();
            // Runs on every construction, so each new presenter adds this entry again through the
            // repository's Add.
            _repository.Add(new Document("0614046", "Ф3-рынок. Сведения о числе торговых мест на рынках", "Создан"));
        }

        public void Close()
        {
            _showSer.CloseActive();
        }

        public void Select(Document doc)
        {
            // Fixed tool-window border and a 967×480 size; the dialog is centred on its parent
            // form.
            IFormStyle style = new FormStyle("Создание отчетной формы", new Size(967, 480), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
            _showSer.Show(new CreateDocumentView(_serLoc, _itemLoc, doc), style);
        }

        public IEnumerable<Document> GetAllDocument()
        {
            return _repository.GetAll();
        }
    }
}
