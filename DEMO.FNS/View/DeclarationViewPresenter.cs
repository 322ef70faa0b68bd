/*
 * Drives a declaration view from the document kind code in the supplied document info. SetView
 * stores the view and at once calls ShowFile, which picks the display name, the form image, and
 * which panel and buttons are visible for that kind. ShowTitle and the ShowRazdel methods later
 * swap only the image. CloseView turns the info and the chosen name into a document, stores it in
 * the repository, registers it as the selected item and closes the active view. Every method
 * writes through the view, so SetView has to run before any of them, and CloseView relies on
 * ShowFile having set the name.
 */
using DEMO.FNS.Common;
using DEMO.Resources.Properties;
using DEMO.Utility.Services;
using DEMO.FNS.Repository;
using DEMO.Utility;

namespace DEMO.FNS.View
{
    public class DeclarationViewPresenter : IDeclarationViewPresenter<IDeclarationView>
    {
        private IDocumentInfo _docInfo;
        private IDeclarationView _view;
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        private IFNSDocumentRepository _repository;
        /// <summary>
        /// Set only by ShowFile; for a kind code with no case, or for 1151086, it stays null and
        /// CloseView passes null to BindingDocument.
        /// </summary>
        private string docName;
        private IItemLocator _itemLoc;
        public DeclarationViewPresenter(IDocumentInfo docInfo, IServiceLocator serLoc, IItemLocator itemLoc)
        {
            this._docInfo = docInfo;
            this._serLoc = serLoc;
            this._itemLoc = itemLoc;
        }
        public void SetView(IDeclarationView view)
        {
            _view = view;
            ShowFile();
        }
        public void ShowFile()
        {
            // Only four codes change the view. 1151087 shows the add-file button and hides the
            // panel, while the other three show the panel and hide the button. 1151085 also hides
            // all three section controls, 1152028 hides the second and third, and 1151001 leaves
            // them as they were.
            switch (this._docInfo.knd)
            {
                case 1151085:
                    docName = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, "
+"не осуществляющих\r\n"
+"\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)";
                    
                    this._view.pictureBox.Image = Resource.Упрощенка_файл;
                    this._view.panel.Visible = true;
                    this._view.buttonAddFile.Visible = false;
                    this._view.razdel1.Visible = false;
                    this._view.razdel2.Visible = false;
                    this._view.razdel3.Visible = false;
                    break;
                case 1151001:
                    this.docName = "Налоговый расчет по авансовому платежу по налогу на имущество организаций";
                    this._view.pictureBox.Image = Resource.Имущество_файл;
                    _view.panel.Visible = true;
                    this._view.buttonAddFile.Visible = false;
                    break;
                case 1152028:
                    docName = "Налоговая декларация на добавленную стоимость";
                    this._view.pictureBox.Image = Resource.НДС_файл;
                    this._view.panel.Visible = true;
                    this._view.razdel2.Visible = false;
                    this._view.buttonAddFile.Visible = false;
                    this._view.razdel3.Visible = false;
                    break;
                case 1151087:
                    this.docName = "Обращение налогоплательщика";
                    this._view.pictureBox.Image = Resource.обращениеНалогоплательщикаФНС;
                    this._view.buttonAddFile.Visible = true;
                    this._view.panel.Visible = false;
                    break;
                case 1151086:
                    break;

            }
        }
        public void ShowTitle()
        {
            // Codes without a title image here, such as 1151087, leave the current image in place.
            switch (_docInfo.knd)
            {
                case 1151085:
                    this._view.pictureBox.Image = Resource.Упрощенка_титул;
                    break;
                case 1152028:
                    this._view.pictureBox.Image = Resource.НДС_Титул;
                    break;
                case 1151001:
                    this._view.pictureBox.Image = Resource.Имущество_титул;
                    break;
            }
        }
        public void ShowRazdel1()
        {
            switch (_docInfo.knd)
            {
                case 1151001:
                    this._view.pictureBox.Image = Resource.Имущество_раздел1;
                    break;
                case 1152028:
                    this._view.pictureBox.Image = Resource.НДС_Раздел1;
                    break;
            }
        }
        public void ShowRazdel2()
        {
            // Always shows the same image, whatever the kind code; ShowRazdel3 does likewise with
            // its own image.
            this._view.pictureBox.Image = Resource.Имущество_раздел2;
        }
        public void ShowRazdel3()
        {
            this._view.pictureBox.Image = Resource.имущество_раздел3;
        }
        public void CloseView()
        {
            // The repository and show service are fetched from the locator here rather than in the
            // constructor. The document is added to the repository before it is registered under
            // "fns:SelectedDocument", and the active view is closed last, once the document
            // exists.
            BindingDocument binding = new BindingDocument(this._docInfo, docName, _serLoc);
            _repository = _serLoc.GetService<IFNSDocumentRepository>();
            IDocument doc = binding.CreateDocument();
            _repository.Add(doc);
            _itemLoc.Add(doc, "fns:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();            
        }
    }
}
