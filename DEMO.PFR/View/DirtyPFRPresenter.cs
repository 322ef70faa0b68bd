/*
 * Lets the user add draft packs to a register. SetView fills the grid from the repository's dirty
 * packs. SetDocument appends the pack behind each selected row to the list passed to the
 * constructor, then closes the active window. The caller therefore sees the choice only through
 * that shared list, not through a return value. CloseView closes without touching the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.PFR.Common;
using DEMO.PFR.Repository;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.PFR.View
{
    /// <summary>
    /// Lists the draft packs; the chosen ones are appended to the register's list that the
    /// register step passed in.
    /// </summary>
    public class DirtyPFRPresenter : IViewPresenter<DirtyPFR>
    {
        private DirtyPFR _view;
        private IServiceLocator _serLoc;
        private IItemLocator _itemLoc;
        /// <summary>
        /// Belongs to the caller; this class only appends to it and never clears it.
        /// </summary>
        private List<IDocumentPack> _docPackList;

        public DirtyPFRPresenter(IServiceLocator serLoc, IItemLocator itemLoc, List<IDocumentPack> docPackList)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _docPackList = docPackList;
        }

        public void SetView(DirtyPFR view)
        {
            _view = view;
            _view.grid.DataSource = _serLoc.GetService<IPFRDocumentPackRepository>().GetDirtyDocumentPack();
        }

        public void SetDocument()
        {
            foreach (DataGridViewRow row in _view.grid.SelectedRows)
                _docPackList.Add(row.DataBoundItem as IDocumentPack);
            CloseView();
        }

        public void CloseView()
        {
            _serLoc.GetService<IShowService>().CloseActive();
        }
    }
}
