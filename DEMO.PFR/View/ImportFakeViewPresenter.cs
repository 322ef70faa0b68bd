/*
 * Prepares the import view with one fixed draft document pack. SetView builds the pack, appends it
 * to a list shared through the item locator and shows its name in the view's grid, while CloseView
 * closes the active view through the show service.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility;
using DEMO.PFR.Common;
using DEMO.Utility.Services;

namespace DEMO.PFR.View
{
    public class ImportFakeViewPresenter
    {
        IServiceLocator _serLoc;
        IItemLocator _itemLoc;
        IShowService _showSer;
        DocumentPack _docAtFile;
        List<IDocumentPack> _docPackList;


        public ImportFakeViewPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _docPackList = new List<IDocumentPack>();
        }

        public void SetView(IImportFakeView view)
        {
            _docAtFile = new DocumentPack("PFR-700-Y-2010-ORG-000-000-000001-DCK-00002-DPT-000000-DCK-00000.XML",
                DateTime.Now, "Пачка РСВ", "XML", "Черновик", "000-000-000002");
            // Each SetView call appends another pack, so the shared list grows by one per call.
            _docPackList.Add(_docAtFile);
            // Handed on: the pack added on OK is the one shown here.
            _itemLoc.Add(_docPackList, "pfr:ListDocumentPack");

            view.grid.Rows.Add();

            view.grid[0, 0].Value = _docAtFile.Name;
        }

        public void CloseView()
        {
            _showSer =  _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
    }
}
