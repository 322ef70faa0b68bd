/*
 * Closes the active view after recording in the shared item locator whether the next step should
 * go ahead and, on success, a one-item document pack. CloseView writes false under
 * "pfr:NextStepMaster" and removes "pfr:DocumentPack". SetDocument writes true and stores a list
 * holding one DocumentPack created with the current time. Both methods fetch IShowService from the
 * service locator when called, and close the active view only after the items are written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.Utility.Services;
using DEMO.Utility;
using DEMO.PFR.View;
using DEMO.PFR.Common;

namespace DEMO.PFR
{
    public class QueryFioSnilsPresenter
    {
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        /// <summary>
        /// Copied into the item locator under "pfr:NextStepMaster" by both closing methods; nothing
        /// in this class reads it.
        /// </summary>
        private bool NextStepMaster = false;

        private IItemLocator _itemLoc;

        public QueryFioSnilsPresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
        }

        
        public void NotImplement()
        {
            // Shows a warning box with an OK button and changes no state.
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void CloseView()
        {
            NextStepMaster = false;
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            // Removing the key keeps a pack stored by an earlier SetDocument from staying under
            // it.
            _itemLoc.Remove("pfr:DocumentPack");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }
        
        public void SetDocument()
        {
            DocumentPack item = new DocumentPack("Запрос на сверку ФИО и СНИЛС", DateTime.Now, "Запрос на сверку ФИО и СНИЛС", "XML", "Создан", "087-110-021379");
            // Stored as a list of IDocumentPack even though it holds one entry.
            List<IDocumentPack> listPackDoc = new List<IDocumentPack> { item };
            NextStepMaster = true;
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _itemLoc.Add(listPackDoc, "pfr:DocumentPack");
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

    }
}
