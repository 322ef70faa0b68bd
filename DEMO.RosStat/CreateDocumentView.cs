/*
 * Shows the template's OKUD and name with an editable report date. Saving builds a new Черновик
 * Document from the template's OKUD and name plus the typed date, adds it to the
 * DocumentRepository, selects it and closes the active view.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.RosStat
{
    /// <summary>
    /// Fills a report form from its template: "Сохранить" stores it as a local draft and selects
    /// it under "RosStat:SelectedDirtyDocument"; "Отмена" stores nothing.
    /// </summary>
    public class CreateDocumentView : UserControl
    {
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        private Document _template;
        private TextBox _date;

        public CreateDocumentView(IServiceLocator serLoc, IItemLocator itemLoc, Document template)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _template = template;
            InitializeComponent();
        }

        private void Save()
        {
            Document doc = new Document(_template.OKUD, _template.Name, "Черновик");
            // The date is copied from the text box as typed, with no check of its format.
            doc.FixDate = _date.Text;
            _serLoc.GetService<DocumentRepository>().Add(doc);
            // The draft is stored in the repository before it is selected under this key, and the
            // active view closes last.
            _itemLoc.Add(doc, "RosStat:SelectedDirtyDocument");
            _serLoc.GetService<IShowService>().CloseActive();
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label { Text = "ОКУД " + _template.OKUD, Location = new Point(20, 20), Size = new Size(900, 20) });
            Controls.Add(new Label { Text = _template.Name, Location = new Point(20, 45), Size = new Size(900, 20), Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Text = "Дата отчета:", Location = new Point(20, 85), Size = new Size(120, 20) });
            _date = new TextBox { Text = _template.FixDate, Location = new Point(140, 82), Size = new Size(150, 20) };
            Button save = new Button { Text = "Сохранить", Location = new Point(20, 130), Size = new Size(120, 28) };
            save.Click += (sender, e) => Save();
            Button cancel = new Button { Text = "Отмена", Location = new Point(150, 130), Size = new Size(120, 28) };
            cancel.Click += (sender, e) => _serLoc.GetService<IShowService>().CloseActive();
            Controls.AddRange(new Control[] { _date, save, cancel });
        }
    }
}
