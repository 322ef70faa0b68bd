/*
 * Backs an import view with fixed content. SetView fills the view with preset text and enables the
 * import button, and SelectDocument only warns. ImportDocument builds a fixed document
 * description, registers it with the item locator, imports it through BindingDocument, stores the
 * result in the repository and then closes the active view. The repository and show service are
 * resolved only when needed, not at construction.
 */
using CompositeUI;
using DEMO.FNS.Common;
using System.Windows.Forms;
using UiControl;
using System.IO;
using System;
using System.Xml.Schema;
using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.Infrastructure;
using DEMO.FNS.Repository;
using DEMO.Services;
using DEMO.Resources.Properties;
using DEMO.FNS.Services;
using System.Drawing.Imaging;

namespace DEMO.FNS.View
{
    public class ImportPresenter : IImportPresenter<Import>
    {
        IServiceLocator _serLoc;
        IShowService _showSer;
        IItemLocator _itemLoc;
        Import _view;

        IFNSDocumentRepository _repository;

        IHistoryManager _hisSer;

        public ImportPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            // Only the history manager is resolved here; _repository and _showSer stay null until
            // ImportDocument and CloseView assign them.
            _hisSer = _serLoc.GetService<IHistoryManager>();
        }

        public void SetView(Import view)
        {
            // All values below are constants, independent of any chosen file.
            _view = view;
            _view.File.Text = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
					"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)";
            _view.Name.Text = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
						"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)";
            _view.newDocument.Text = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
						"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)";
            _view.Id.Text = "23432482384B123499EER448AD";
            _view.tbDescription.Text = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, \r\nне осуществляющих финансово-хозяйственную деятельность, \r\nпериод: год, 2013 год, номер корректировки: 0  (первичный)";
            _view.Error.Text = "НЕТ ОШИБОК";
            // The button is enabled unconditionally, so ImportDocument can run without
            // SelectDocument choosing anything.
            _view.btnImport.Enabled = true;
        }

        public void SelectDocument()
        {
            // No file dialog opens; the method returns once the warning is dismissed.
            MessageBox.Show("Недоступно в демо версии ", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void CloseView()
        {
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

        public void ImportDocument()
        {
            // Arguments in order are the same text twice, a new Bitmap built from
            // Resource.TaxXml16x16, a fixed number, the current time and a quoted file name.
            IDocumentInfo info = new DocumentInfo(
                         "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)",
                         new System.Drawing.Bitmap(Resource.TaxXml16x16),
                         "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)",
                         1151085,
                         DateTime.Now,
                         "'NO_IMP_4353_4353_46130485803301001_20131127_5EED6D0D-F1F4-606C-8492-23A6BF3C0897.xml'");
            // Stored under the key fns:SelectedDocumentInfo so code reading that key can retrieve
            // this info.
            _itemLoc.Add(info, "fns:SelectedDocumentInfo");

            BindingDocument bind = new BindingDocument(info, "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих" +
						"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)", _serLoc);
            _repository = _serLoc.GetService<IFNSDocumentRepository>();
            // The document is added before CloseView, so it is kept even though the view closes;
            // if the import throws, neither the add nor the close runs.
            IDocument doc = bind.ImportDocument();
            _repository.Add(doc);
            CloseView();
        }
    }
}
