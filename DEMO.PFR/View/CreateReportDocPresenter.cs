/*
 * Shows a fixed list of three default report documents in a grid and stores the user's choice in
 * the shared item locator under "pfr:DefaultDocument". The constructor fetches IShowService and
 * builds the list, and SetView binds that list to the view's grid. DocumentView stores the choice
 * and closes only when the first row is selected; otherwise it shows a warning. CloseView removes
 * the stored choice before closing. SetView must run before DocumentView, SelectDocument or
 * GetImage, because they read _view.grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Utility.Services;
using DEMO.Utility;
using DEMO.PFR.Common;

namespace DEMO.PFR.View
{
    public class CreateReportDocPresenter : ICreateReportDocPresenter, IViewPresenter<CreateReportDoc>
    {
        IServiceLocator _serLoc;
        IItemLocator _itemLoc;
        IShowService _showSer;
        
        private CreateReportDoc _view;

        private List<IDocumentDefault> _defDocList;
        /// <summary>
        /// One bitmap shared by every row; GetImage makes it transparent and puts it in the first
        /// cell.
        /// </summary>
        Bitmap icon = DEMO.Resources.Properties.Resource.TaxXml16x16;
               
        
        public CreateReportDocPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _showSer = _serLoc.GetService<IShowService>();
            _defDocList = new List<IDocumentDefault>();
            DefaulListDocument();
        }


        public void CloseView()
        {
            _itemLoc.Remove("pfr:DefaultDocument");            
            _showSer.CloseActive();
        }

        public void SetView(CreateReportDoc view)
        {
            _view = view;
            // Rows follow the order of DefaulListDocument, so row 0 is "РСВ-1 2012".
            _view.grid.DataSource = _defDocList;
        }

        public void DocumentView()
        {
            // Only the first row leads to a selection; with the second row selected, the warning
            // appears and the view stays open.
            if (_view.grid.Rows[0].Selected)
            {
                SelectDocument();
                _showSer.CloseActive();
            }
            else
                MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        public void SetSelectedDocument(IDocumentDefault defDoc)
        {
            _itemLoc.Add(defDoc, "pfr:DefaultDocument");
        }

        public void SelectDocument()
        {
            // With no selected row, null is stored under the key rather than the key being
            // removed.
            if (_view.grid.SelectedRows.Count != 0)
                SetSelectedDocument(_view.grid.SelectedRows[0].DataBoundItem as IDocumentDefault);
            else
                SetSelectedDocument(null);
        }

        public void GetImage(DataGridViewRowPrePaintEventArgs e)
        {
            icon.MakeTransparent();
            // Compares by reference, so the cell is reassigned only when it does not already hold
            // this same bitmap object.
            if (_view.grid.Rows[e.RowIndex].Cells[0].Value != icon)
                _view.grid.Rows[e.RowIndex].Cells[0].Value = icon;
        }
        

        private void DefaulListDocument()
        {            
            // Both dates of each entry are set to the moment the presenter is built.
            _defDocList.Add(new DocumentDefault("РСВ-1 2012", "7.00", DateTime.Now, DateTime.Now));
            _defDocList.Add(new DocumentDefault("РСВ-1 2013", "7.00", DateTime.Now, DateTime.Now));
            _defDocList.Add(new DocumentDefault("С3В-6-4 + АДВ-6-5", "7.00", DateTime.Now, DateTime.Now));
        }
        
    }
}
