/*
 * Collects document packs into a grid and hands the result back through the shared item locator.
 * AddDocumentAtFile runs a modal import dialog and appends the first pack it leaves under
 * "pfr:ListDocumentPack". AddDocumentAtDirty opens a draft picker that receives the same
 * _docPackList, then re-binds the grid with a one-shot timer. SetDocument and CloseView each write
 * "pfr:NextStepMaster" (true or false) and close the active window. Only SetDocument stores the
 * grid's packs under "pfr:DocumentPack", while CloseView removes that key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.PFR.Common;
using DEMO.PFR.Repository;

namespace DEMO.PFR.View
{
    public class PFRexchangePresenter : IPFRexchangePresenter
    {
        #region Доступ к сервисам и методам
        private PFRexchange _view;
        private IServiceLocator _serLoc;
        private IShowService _showSer;
        private IPFRDocumentRepository _repository;
        private IDocumentPack _docAtFile;
        private List<IDocumentPack> _docPackList;
        private IItemLocator _itemLoc;
        # endregion Доступ к сервисам

        private bool NextStepMaster = false;

        public PFRexchangePresenter(IServiceLocator serLoc, IItemLocator itemLoc)
        {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            _repository = serLoc.GetService<IPFRDocumentRepository>();
            _showSer = serLoc.GetService<IShowService>();
            _docPackList = new List<IDocumentPack>();
        }

        Timer _timer;

        public void SetView(PFRexchange view)
        {
            _view = view;
        }

        public void NotImplement()
        {
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void CloseView()
        {
            NextStepMaster = false;

            // The flag is written as false before the pack list is removed, so it is reset even
            // when nothing was chosen.
            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _itemLoc.Remove("pfr:DocumentPack");

            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
        }

        public void SetDocument()
        {
            List<IDocumentPack> selList = new List<IDocumentPack>();

            // Takes every grid row, not just selected ones; a row whose bound item is not an
            // IDocumentPack adds null to the list.
            foreach (DataGridViewRow row in _view.grid.Rows)
            {
                selList.Add(row.DataBoundItem as IDocumentPack);
             }

            NextStepMaster = true;

            _itemLoc.Add(NextStepMaster, "pfr:NextStepMaster");
            _itemLoc.Add(selList, "pfr:DocumentPack");

            _showSer = _serLoc.GetService<IShowService>();
            _showSer.CloseActive();
       }

        public void AddDocumentAtFile()
        {
            ImportFakeView importView = new ImportFakeView(new ImportFakeViewPresenter(_serLoc, _itemLoc), _itemLoc);
            importView.ShowDialog();

            if (importView.DialogResult == DialogResult.OK)
            {
                // Only the first pack of the imported list is taken; an empty list throws an
                // out-of-range exception here.
                _docAtFile = _itemLoc.GetItem<List<IDocumentPack>>("pfr:ListDocumentPack")[0];
                _docPackList.Add(_docAtFile);
                // A copy each time: the grid ignores the list it already shows.
                _view.grid.DataSource = new List<IDocumentPack>(_docPackList);
            }
        }

        public void AddDocumentAtDirty()
        {
            IFormStyle style = new FormStyle("Выбор черновика", new System.Drawing.Size(700, 315), 
                FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);

            // The draft picker gets the live _docPackList itself, so any packs it adds appear here
            // only once the timer re-binds the grid.
            _showSer.Show(new DirtyPFR(new DirtyPFRPresenter(_serLoc, _itemLoc, _docPackList)), style);
             
            //Костыль для обновления грида в DirtyPFRexchangePresenter, но это уже происходит в другом окне
            _timer = new Timer();
            _timer.Tick += new EventHandler(timer_Tick);
            // Once the 100 ms interval passes, the tick fires once: it stops the timer, then binds
            // a fresh copy of _docPackList.
            _timer.Interval = 100;
            _timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _view.grid.DataSource = new List<IDocumentPack>(_docPackList);
            _view.grid.Refresh();
        }      
    }
}
