/*
 * Drives the PFR part of the shell. AfterInit builds the navigation tree, the module's
 * ItemLocator, the tool-strip manager and both repositories; ContinuesRun builds the views once
 * and puts them into the shell's named workspaces. Selecting a tree node stores its name, picks
 * the layout and republishes the node event. Most commands end by navigating to a node or by
 * calling RefreshDoc, which replays the last selection so that lists, details and commands follow
 * the changed data. Dialogs run modally, and the module reads what they left under ItemLocator
 * keys once they return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CompositeUI;
using DEMO.Infrastructure.Module;
using DEMO.PFR.Activity;
using DEMO.PFR.Common;
using DEMO.PFR.Constans;
using DEMO.PFR.Events;
using DEMO.PFR.Repository;
using DEMO.PFR.Services;
using DEMO.PFR.View;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.PFR
{
    /// <summary>
    /// Module behind the PFR tab: registers of RSV packs and FIO/SNILS queries are wrapped into
    /// exchanges, signed and sent; report templates become draft packs. State passes between views
    /// and wizard steps through ItemLocator keys ("pfr:SelectedDocument", "pfr:DocumentPack",
    /// "pfr:NextStepMaster", ...).
    /// </summary>
    public class PFRModule : AbstractModuleClass
    {
        #region Fields
        /// <summary>
        /// Title of the module's message boxes.
        /// </summary>
        private const string Caption = "Электронный документооборот";

        /// <summary>
        /// The locator passed in; AfterInit registers both repositories on it, so presenters built
        /// with it can fetch them.
        /// </summary>
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;
        private IShowService _showSer;

        /// <summary>
        /// Shell workspaces fetched by name. The tree and content spaces are fetched in AfterInit;
        /// the document list and details spaces are fetched in LoadViews, right after the
        /// ContentView is built.
        /// </summary>
        private IWorkspace _treeViewSpace;
        private IWorkspace _contentSpace;
        private IWorkspace _docSpace;
        private IWorkspace _hisDocSpace;

        private ToolStripManagerService _tsms;
        /// <summary>
        /// Module-wide store of shared state under "pfr:" keys, handed to the presenters and the
        /// tool-strip manager.
        /// </summary>
        private ItemLocator _itemLoc;
        private IPFRDocumentRepository _repository;
        private IPFRDocumentPackRepository _repositoryPack;

        private InformationView _info;
        private TabDocExSpace _docExchange;
        private ContentView _contentView;
        private DocumentView _documentView;
        private NavigationTreeView _treeview;
        private TreeViewPainter _painter;
        /// <summary>
        /// Set by LoadViews, so the views are built only on the first ContinuesRun.
        /// </summary>
        private bool isLoaded;
        #endregion

        /// <summary>
        /// Sets the base's menu, tool-strip, tree-view and content-view names; no view is built
        /// yet.
        /// </summary>
        public PFRModule(IServiceLocator serLoc)
            : base(serLoc)
        {
            _serLoc = serLoc;
            menuName = "menuPFR";
            toolStripName = "toolStripPFR";
            treeViewName = "treeViewPFR";
            contentViewName = "contentPFR";
            isLoaded = false;
        }

        protected override void AfterInit()
        {
            // The tree's nodes come from an embedded XML resource. Its NavigationTreeNodeSelected
            // event is the module's entry point for each selection.
            NavigationTreeViewPresenter preTree = new NavigationTreeViewPresenter(_serLoc,
                LoadMenu<TreeViewXml>("DEMO.Resources.Common.TreeViewXML.pfrTreeViewXML.xml"));
            preTree.NavigationTreeNodeSelected += NavigationTreeNodeSelected;
            _treeview = new NavigationTreeView(preTree);
            // Fetched here because LoadViews later uses _workLoc for the document spaces.
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            _treeViewSpace = _workLoc.GetWorkSpace("treeViewWorkSpace");
            _contentSpace = _workLoc.GetWorkSpace("contentSpace");

            // Created before the tool-strip manager and every presenter that shares it.
            _itemLoc = new ItemLocator();
            _tsms = new ToolStripManagerService(_itemLoc, _serLoc.GetService<ICommandLocator>(), _serLoc);
            _tsms.Register();

            _repository = new docRepository();
            _repositoryPack = new RepositoryPack();
            // Registered under their interfaces, because ServiceLocator keys on the static type
            // and lookups by IPFRDocumentRepository or IPFRDocumentPackRepository must find them.
            _serLoc.Register<IPFRDocumentRepository>(_repository);
            _serLoc.Register<IPFRDocumentPackRepository>(_repositoryPack);
            _showSer = _serLoc.GetService<IShowService>();
        }

        protected override void ContinuesRun()
        {
            if (!isLoaded)
                LoadViews();

            // Runs on each opening of the module: it shows all four views, refreshes the commands
            // and opens on the draft exchanges node.
            _treeViewSpace.Show(_treeview);
            _contentSpace.Show(_contentView);
            _docSpace.Show(_documentView);
            _hisDocSpace.Show(_info);
            _tsms.Refresh();
            _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
        }

        protected override void LoadViews()
        {
            _contentView = new ContentView(new ContentViewPresenter(_serLoc));
            _docSpace = _workLoc.GetWorkSpace("contentDocumentSpace");
            _hisDocSpace = _workLoc.GetWorkSpace("contentDocumentDetailsSpace");
            // These presenters share _itemLoc with the module, so the selections they store there
            // are what SelectedDocument and the commands read.
            _documentView = new DocumentView(new DocumentViewPresenter(_serLoc, _itemLoc));
            _docExchange = new TabDocExSpace(new TabDocExSpacePresenter(_serLoc, _itemLoc));
            _info = new InformationView();
            _painter = new TreeViewPainter(_serLoc);
            isLoaded = true;
        }

        protected override string GetMenuName()
        {
            return "DEMO.Resources.Common.MenuXML.menupfr.xml";
        }

        protected override string GetToolStripName()
        {
            return "DEMO.Resources.Common.ToolStripXML.toolStrippfr.xml";
        }

        #region Обработчики
        /// <summary>
        /// The document view fills its grid on the republished node event and selects its first
        /// row, so the details show that exchange, or the information view when there is none.
        /// The pack folders show the list alone, without the details.
        /// </summary>
        private void NavigationTreeNodeSelected(object sender, EventArgs<TreeNode> e)
        {
            // Stored first, so that RefreshDoc can later rebuild an event for the same node.
            _itemLoc.Add(e.Data.Name, "pfr:SelectedNode");
            // The pack folders put the document view straight into the content space, in place of
            // the list-and-details layout.
            if (e.Data.Name == "docsDirtyNode" || e.Data.Name == "docsDeletedNode")
                _contentSpace.Show(_documentView);
            else
            {
                _contentSpace.Show(_contentView);
                _docSpace.Show(_documentView);
            }
            _eventAgregator.Publication(this, new RepaintEventArgs());
            _eventAgregator.Publication(this, e);
            // Read only after the node event is republished, because the document view's handling
            // of that event changes the selection.
            if (SelectedDocument != null)
                _hisDocSpace.Show(_docExchange);
            else
                _hisDocSpace.Show(_info);
            _tsms.Refresh();
        }

        /// <summary>
        /// Null when the key holds nothing, since GetItem returns default(T).
        /// </summary>
        private IDocumentExchange SelectedDocument
        {
            get { return _itemLoc.GetItem<IDocumentExchange>("pfr:SelectedDocument"); }
        }

        /// <summary>
        /// Replays the last stored node through the same handler, using a bare TreeNode that
        /// carries only the name; the handler itself reads nothing but Name.
        /// </summary>
        private void RefreshDoc()
        {
            TreeNode node = new TreeNode();
            node.Name = _itemLoc.GetItem<string>("pfr:SelectedNode");
            NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }

        private void NavigateTo(string nodeName)
        {
            _treeview.Presenter.NavigateTo(nodeName);
        }
        #endregion

        #region Создание
        [CommandHandler("pfr:CreatePFR")]
        public void OnCreatePFR()
        {
            CreateMaster createMaster = new CreateMaster(new CreatePFRexchangePresenter(_serLoc));
            createMaster.contentSpace.Show(new PFRexchange(new PFRexchangePresenter(_serLoc, _itemLoc)));
            RunMaster(createMaster, DocumentType.PFR);
        }

        [CommandHandler("pfr:CreateQueryFioSnils")]
        public void OnCreateQueryFioSnils()
        {
            CreateMaster createMaster = new CreateMaster(new CreatePFRexchangePresenter(_serLoc));
            createMaster.contentSpace.Show(new QueryFioSnils(new QueryFioSnilsPresenter(_serLoc, _itemLoc)));
            RunMaster(createMaster, DocumentType.Query);
        }

        /// <summary>
        /// Each step is a modal Show of the wizard; a step asks to go on by setting
        /// "pfr:NextStepMaster", which is removed after each read. The sign step's exchange stays a
        /// draft, or is signed (and sent) at once by Express.
        /// </summary>
        private void RunMaster(CreateMaster createMaster, String docType)
        {
            IFormStyle fs = new FormStyle("Мастер создания документооборота ПФР", new Size(820, 510),
                FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
            // First modal Show is the exchange step; it returns when the wizard form closes.
            _showSer.Show(createMaster, fs);
            // GetItem<bool> gives false for an absent key, so closing without the key set ends the
            // wizard here.
            if (_itemLoc.GetItem<bool>("pfr:NextStepMaster"))
            {
                // Removed at once, so the second step's answer is never read from the first
                // step's.
                _itemLoc.Remove("pfr:NextStepMaster");
                // The same wizard is shown again with the sign step in its content space, in the
                // same window style.
                createMaster.contentSpace.Show(new CreateStepSign(new CreateStepSignPresenter(_serLoc, _itemLoc, docType)));
                _showSer.Show(createMaster, fs);
                if (_itemLoc.GetItem<bool>("pfr:NextStepMaster"))
                {
                    _itemLoc.Remove("pfr:NextStepMaster");
                    _itemLoc.Remove("pfr:DocumentPack");
                    // If the state is still Create, the exchange stays a draft and the drafts
                    // folder is shown. Any other state goes to Express, which signs it and, unless
                    // the state is Signed, also sends it.
                    if (SelectedDocument.State == StateNames.Create)
                        NavigateTo("dirtyDocumentExchangesNode");
                    else
                        Express(SelectedDocument);
                }
            }
            // Runs on every path, also after a cancel, so the lists show whatever the steps
            // stored.
            RefreshDoc();
        }

        /// <summary>A chosen template becomes a draft pack of the local folder.</summary>
        [CommandHandler("pfr:CreateReportDoc")]
        public void OnCreateReportDoc()
        {
            IFormStyle fs = new FormStyle("Выбор создаваемого отчетного документа", new Size(670, 470),
                FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
            _showSer.Show(new CreateReportDoc(new CreateReportDocPresenter(_serLoc, _itemLoc)), fs);
            // Read and removed right away, so a later run never takes this template again; null
            // means the dialog closed without a choice.
            IDocumentDefault defDoc = _itemLoc.GetItem<IDocumentDefault>("pfr:DefaultDocument");
            _itemLoc.Remove("pfr:DefaultDocument");
            if (defDoc != null)
            {
                // The pack count plus one, in the custom format "000-000-000000". For example, 4
                // packs give 5, which becomes "000-000-000005".
                int number = new List<IDocumentPack>(_repositoryPack.GetAll()).Count + 1;
                _repositoryPack.Add(new DocumentPack(defDoc.Name, DateTime.Now, DocumentType.PFR, ContentType.Xml,
                    StatePackNames.Create, number.ToString("000-000-000000")));
                NavigateTo("docsDirtyNode");
            }
            RefreshDoc();
        }

        /// <summary>
        /// Both import commands run the same Import flow.
        /// </summary>
        [CommandHandler("pfr:ImportPFR")]
        public void OnImportPFR()
        {
            Import();
        }

        [CommandHandler("pfr:ImportFile")]
        public void OnImportFile()
        {
            Import();
        }

        /// <summary>On OK the pack the dialog shows becomes a draft pack of the local folder.</summary>
        private void Import()
        {
            // This view is a Form and shows itself with ShowDialog, not through IShowService.
            ImportFakeView view = new ImportFakeView(new ImportFakeViewPresenter(_serLoc, _itemLoc), _itemLoc);
            view.ShowDialog();
            // On OK, every pack that the dialog's presenter left under "pfr:ListDocumentPack" is
            // set to the draft state before it is stored.
            if (view.DialogResult == DialogResult.OK)
            {
                foreach (IDocumentPack pack in _itemLoc.GetItem<List<IDocumentPack>>("pfr:ListDocumentPack"))
                {
                    pack.State = StatePackNames.Create;
                    _repositoryPack.Add(pack);
                }
                NavigateTo("docsDirtyNode");
            }
            RefreshDoc();
        }
        #endregion

        #region Подпись и почта
        [CommandHandler("pfr:Signature")]
        public void OnSignature()
        {
            // Only the selected exchange.
            Sign(new List<IDocumentExchange> { SelectedDocument });
        }

        [CommandHandler("pfr:SignatureAll")]
        public void OnSignatureAll()
        {
            // Every exchange the repository returns as a draft.
            Sign(_repository.GetDirtyDocument());
        }

        private void Sign(IEnumerable<IDocumentExchange> docs)
        {
            // The activity runs to the end before the report opens; the report then plays its log.
            IActivity sgn = new SignedActivity(docs, _serLoc);
            sgn.Run();
            ShowReport("Подпись документов", sgn);
            NavigateTo("signedDocumentExchangesNode");
        }

        /// <summary>Signs a new exchange at once, and sends it unless it was only to be signed.</summary>
        private void Express(IDocumentExchange doc)
        {
            List<IDocumentExchange> list = new List<IDocumentExchange> { doc };
            // Taken from the state before signing: Signed means sign only, and any other state
            // means sign, then send.
            bool send = doc.State != StateNames.Signed;
            IActivity sgn = new SignedActivity(list, _serLoc);
            sgn.Run();
            if (send)
            {
                // Sending runs after signing on the same one-item list, and the report plays both
                // logs in that order.
                IActivity sendAct = new SendActivity(list, _serLoc);
                sendAct.Run();
                ShowReport("Обмен почтой", sgn, sendAct);
                NavigateTo("processingDocumentExchangesNode");
            }
            else
            {
                ShowReport("Подпись документов", sgn);
                NavigateTo("signedDocumentExchangesNode");
            }
        }

        /// <summary>
        /// With a signed exchange selected the signed ones are started; otherwise the ones in
        /// process send their next messages.
        /// </summary>
        [CommandHandler("pfr:SendMail")]
        public void OnSendMail()
        {
            // Kept so that NavigateAfterMail can check its state after the run.
            IDocumentExchange doc = SelectedDocument;
            // With a signed exchange selected, all signed exchanges are sent; otherwise, including
            // when nothing is selected, the in-process ones send their next messages.
            IActivity sendAct = new SendActivity(doc != null && doc.State == StateNames.Signed
                ? _repository.GetSignatureDocument() : _repository.GetInProcessDocument(), _serLoc);
            sendAct.Run();
            ShowReport("Отправка почты", sendAct);
            NavigateAfterMail(doc);
        }

        [CommandHandler("pfr:ReceiveMail")]
        public void OnReceiveMail()
        {
            IDocumentExchange doc = SelectedDocument;
            // Receiving always works on the in-process exchanges, whatever is selected.
            IActivity receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
            receiveAct.Run();
            ShowReport("Прием почты", receiveAct);
            NavigateAfterMail(doc);
        }

        [CommandHandler("pfr:ExchangeMail")]
        public void OnExchangeMail()
        {
            IDocumentExchange doc = SelectedDocument;
            if (doc != null && doc.State == StateNames.Signed)
            {
                IActivity sendAct = new SendActivity(_repository.GetSignatureDocument(), _serLoc);
                sendAct.Run();
                ShowReport("Обмен почтой", sendAct);
            }
            else
            {
                // Send runs before receive, and the report shows their logs in that order.
                IActivity sendAct = new SendActivity(_repository.GetInProcessDocument(), _serLoc);
                IActivity receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
                sendAct.Run();
                receiveAct.Run();
                ShowReport("Обмен почтой", sendAct, receiveAct);
            }
            NavigateAfterMail(doc);
        }

        private void NavigateAfterMail(IDocumentExchange doc)
        {
            // A finished exchange leads to the done folder; any other state, or no selection,
            // leads to the processing folder.
            NavigateTo(doc != null && doc.State == StateNames.End ? "doneDocumentExchangesNode" : "processingDocumentExchangesNode");
        }

        private void ShowReport(String caption, params IActivity[] activities)
        {
            // The presenter collects the log of each activity, in the order given.
            ReportView report = new ReportView(new ReportViewPresenter(_serLoc, activities));
            report.Text = caption;
            report.ShowDialog();
            // Commands are refreshed after the report closes, since the activities may have
            // changed the states that enable them.
            _tsms.Refresh();
        }
        #endregion

        #region Удаление и восстановление
        /// <summary>
        /// Two stages: the first delete marks the exchange or pack "Удален" and shows the deleted
        /// folder; deleting it there removes it for good.
        /// </summary>
        [CommandHandler("pfr:Delete")]
        public void OnDelete()
        {
            // Any answer but Yes leaves everything unchanged.
            if (MessageBox.Show("Хотите удалить выбранные документы?", Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            IDocumentExchange doc = SelectedDocument;
            // An exchange and a pack can both be selected; each is handled on its own.
            IDocumentPack pack = _itemLoc.GetItem<IDocumentPack>("pfr:SelectedDocumentPack");
            if (doc != null)
            {
                // Second stage: the exchange is already marked, so it leaves the repository.
                if (doc.State == StateNames.Delete)
                    _repository.Remove(doc);
                else
                {
                    doc.State = StateNames.Delete;
                    NavigateTo("deletedDocumentExchangesNode");
                }
            }
            if (pack != null)
            {
                if (pack.State == StatePackNames.Delete)
                    _repositoryPack.Remove(pack);
                else
                {
                    pack.State = StatePackNames.Delete;
                    NavigateTo("docsDeletedNode");
                }
            }
            RefreshDoc();
        }

        [CommandHandler("pfr:Restore")]
        public void OnRestore()
        {
            if (MessageBox.Show("Хотите восстановить выбранные документы?", Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            IDocumentExchange doc = SelectedDocument;
            IDocumentPack pack = _itemLoc.GetItem<IDocumentPack>("pfr:SelectedDocumentPack");
            if (doc != null)
            {
                // Restoring always returns the item to the draft state, whatever state it had
                // before deletion.
                doc.State = StateNames.Create;
                NavigateTo("dirtyDocumentExchangesNode");
            }
            if (pack != null)
            {
                pack.State = StatePackNames.Create;
                NavigateTo("docsDirtyNode");
            }
            RefreshDoc();
        }
        #endregion

        #region Недоступно в демо версии
        /// <summary>
        /// These commands are bound so their menu items respond, each with only a notice.
        /// </summary>
        [CommandHandler("pfr:CreateLetter")]
        public void OnCreateLetter() { NotImplemented(); }

        [CommandHandler("pfr:CreateTerminal")]
        public void OnCreateTerminal() { NotImplemented(); }

        [CommandHandler("pfr:ImportFolder")]
        public void OnImportFolder() { NotImplemented(); }

        [CommandHandler("pfr:Verification")]
        public void OnVerification() { NotImplemented(); }

        [CommandHandler("pfr:Reply")]
        public void OnReply() { NotImplemented(); }

        [CommandHandler("pfr:Processing")]
        public void OnProcessing() { NotImplemented(); }

        [CommandHandler("pfr:ReceiveMailForAllConnect")]
        public void OnReceiveMailForAllConnect() { NotImplemented(); }

        private void NotImplemented()
        {
            MessageBox.Show("Недоступно в демо версии", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion
    }
}
