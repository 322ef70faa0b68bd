/*
 * Wires up a tax-document exchange module on the composite UI framework. AfterInit registers
 * shared services and builds the navigation tree, and LoadViews and ContinuesRun place views into
 * named workspaces. Tree-node selections decide which detail view is shown. Command handlers read
 * the current document from the item locator under "fns:SelectedDocument", run sign, encrypt, send
 * or receive activities on it or on repository query results, show a report dialog, refresh the
 * tool strip and navigate the tree. The name kept under "fns:SelectedNode" lets RefreshDoc replay
 * the last selection after a dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CompositeUI;
using DEMO.FNS.Activity;
using DEMO.FNS.Common;
using DEMO.FNS.Repository;
using DEMO.FNS.Services;
using DEMO.FNS.View;
using DEMO.FNS.View.ION;
using DEMO.Infrastructure.Module;
using DEMO.Utility;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;
using System.Drawing;
using DEMO.FNS.Events;

namespace DEMO.FNS
{
    /// <summary>
    /// Module whose menu, tool strip and tree come from fixed embedded resource names; its views
    /// are created lazily on the first ContinuesRun and then kept in fields for reuse across node
    /// selections.
    /// </summary>
    public class FNSModule : AbstractModuleClass
    {
        #region Fields
        /// <summary>
        /// Passed to the base class and also kept here; presenters and activities created in this
        /// module receive it, and AfterInit registers this module's own services into it.
        /// </summary>
        private IServiceLocator _serLoc;
        private IResourceService _resSer;
        /// <summary>
        /// Created in AfterInit and handed to presenters as well, so values a dialog stores under
        /// the "fns:" keys can be read back here once the dialog closes, as OnReportDoc and
        /// OnImport do with "fns:SelectedDocumentInfo".
        /// </summary>
        private IItemLocator _itemLoc;
        private ICommandLocator _comLoc;
        private IWorkSpaceLocator _workLoc;
        private IShowService _showSer;

        /// <summary>
        /// Workspaces looked up by name from the workspace locator: the first two are set in
        /// ButtonManagerService and the last two in LoadViews, so _docSpace and _hisDocSpace stay
        /// null until LoadViews has run.
        /// </summary>
        private IWorkspace _treeViewSpace;
        private IWorkspace _contentSpace;
        private IWorkspace _docSpace;
        private IWorkspace _hisDocSpace;

        /// <summary>
        /// Created in ButtonManagerService around the presenter whose selection event drives this
        /// module; command handlers move the tree selection through its Presenter.NavigateTo after
        /// an action.
        /// </summary>
        private NavigationTreeView _treeview;
        /// <summary>
        /// _history, _docExchange and _info are the three views swapped into _hisDocSpace: _info
        /// when the chosen node's document query is empty, otherwise the history or exchange tab
        /// depending on the node.
        /// </summary>
        private TabHistorySpace _history;
        private TabDocExSpace _docExchange;
        private InformationView _info;
        /// <summary>
        /// Registered in the service locator and refreshed after most commands and at the end of
        /// each node selection.
        /// </summary>
        private ToolStripManagerService _tsms;
        /// <summary>
        /// Read back from the service locator right after the docRepository instance is registered
        /// in AfterInit.
        /// </summary>
        private IFNSDocumentRepository _repository;
        /// <summary>
        /// Activities from the latest mail command; each mail handler overwrites the ones it uses,
        /// and OnExchangeMail puts both into one report.
        /// </summary>
        IActivity _sendAct;
        IActivity _receiveAct;

        #endregion

        /// <summary>
        /// Sets the resource names used by the base class and marks views as not yet built, so the
        /// first ContinuesRun creates them.
        /// </summary>
        public FNSModule(IServiceLocator serLoc) : base(serLoc)
        {
            _serLoc = serLoc;
            menuName = "menuFNS";
            toolStripName = "toolStripFNS";
            treeViewName = "treeViewFNS";
            contentViewName = "contentFNS";
            isLoaded = false;
        }

        /// <summary>
        /// ButtonManagerService runs first because it sets _workLoc and the tree and content
        /// workspaces. The command locator and item locator are obtained before the tool strip
        /// manager, which needs both. _repository is read only after docRepository has been
        /// registered.
        /// </summary>
        protected override void AfterInit()
        {
            // Loads the tree definition from the embedded resource named by GetTreeViewName into a
            // TreeViewXml, which ButtonManagerService turns into the tree presenter and view.
            TreeViewXml xmlTreeview = LoadMenu<TreeViewXml>(GetTreeViewName());
            ButtonManagerService(xmlTreeview);

            _itemLoc = new ItemLocator();
            _comLoc = _serLoc.GetService<ICommandLocator>();
            _tsms = new ToolStripManagerService(_itemLoc, _comLoc, _serLoc);
            _tsms.Register();

            // Registered under its concrete type rather than an interface, so it has to be
            // requested as ReceiptReportService.
            _receiptserv = new ReceiptReportService();
            _serLoc.Register<ReceiptReportService>(_receiptserv);

            _serLoc.Register<IToolStripManagerService>(_tsms);
            _serLoc.Register<IItemLocator>(_itemLoc);
            // Catalogue, repository, verification and history registrations; OnReportDoc fetches
            // the catalogue and OnDelete fetches the history manager back from here.
            _serLoc.Register<IStaticRepository<IDocumentInfo>>(new StaticRepository());
            _serLoc.Register<IFNSDocumentRepository>(new docRepository());
            _serLoc.Register<IStaticRepository<IVerification>>(new StaticVerificationRepository());
            _serLoc.Register<IHistoryManager>(new HistoryManager());
            _repository = _serLoc.GetService<IFNSDocumentRepository>();
        }

        /// <summary>
        /// isLoaded guards LoadViews. _painter is built in LoadViews and held only in this field.
        /// _receiptserv is the instance registered in AfterInit.
        /// </summary>
        bool isLoaded;
        TreeViewPainter _painter;
        ReceiptReportService _receiptserv;

        
       
        /// <summary>
        /// Uses _workLoc, _itemLoc and _treeview, which AfterInit sets, so it must not run before
        /// AfterInit. isLoaded is set before the final NavigateTo because navigation may raise the
        /// selection event, whose handler calls ContinuesRun; with the flag still false that would
        /// enter LoadViews again.
        /// </summary>
        protected override void LoadViews()
        {
            _contentView = new ContentView(new ContentViewPresenter(_serLoc));
            _docExchange = new TabDocExSpace(new TabDocExSpacePresenter(_serLoc, _itemLoc));
            _history = new TabHistorySpace(_serLoc, _itemLoc);
            _hisDocSpace = _workLoc.GetWorkSpace("contentDocumentDetailsSpace");
            _docSpace = _workLoc.GetWorkSpace("contentDocumentSpace");
            _documentView = new DocumentView(new DocumentViewPresenter(_serLoc,_itemLoc));
            _painter=new TreeViewPainter(_serLoc);
            _info = new InformationView();
            isLoaded = true;
            // Opens on the node that the selection handler maps to GetDirtyDocument.
            _treeview.Presenter.NavigateTo("dirtyDocumentsNode");
        }
        /// <summary>
        /// Builds the views on the first call, then shows the tree, content list, document view and
        /// information pane. Because the selection handler calls this first, the detail pane is
        /// reset to _info before the handler picks the view for the node.
        /// </summary>
        protected override void ContinuesRun()
        {
            if (!isLoaded) LoadViews();
            _treeViewSpace.Show(_treeview);
            _contentSpace.Show(_contentView);
            _docSpace.Show(_documentView);
            _hisDocSpace.Show(_info);
            _tsms.Refresh();
        }
              
        /// <summary>
        /// Embedded resource path of the tool strip XML, handed to the base class through this
        /// override.
        /// </summary>
        protected override string GetToolStripName()
        {
            return "DEMO.Resources.Common.ToolStripXML.toolStripfns.xml";
        }

        /// <summary>
        /// Embedded resource path of the menu XML, handed to the base class through this override.
        /// </summary>
        protected override string GetMenuName()
        {
            return "DEMO.Resources.Common.MenuXML.menufns.xml";
        }

        /// <summary>
        /// Runs for each tree selection, including replays from RefreshDoc that pass a bare
        /// TreeNode holding only a name. It stores the node name under "fns:SelectedNode" and then
        /// picks the detail view by that name. Names not listed keep the views ContinuesRun showed,
        /// and IONRootNode replaces the content list with a new InfoView each time.
        /// </summary>
        private void NavigationTreeNodeSelected(object sender, EventArgs<TreeNode> e)
        {
            ContinuesRun();
            _itemLoc.Add(e.Data.Name, "fns:SelectedNode");
            switch (e.Data.Name)
            {
                case "dirtyDocumentsNode":
                    // Each query result is copied into a List only so its Count can be tested; the
                    // list itself is not given to any view.
                    HistoryDocumentShow(new List<IDocument>(_repository.GetDirtyDocument()));
                    break;
                case "signedDocumentsNode":
                    HistoryDocumentShow(new List<IDocument>(_repository.GetSignatureDocument()));
                    break;
                case "outgoingDocumentsNode":
                    HistoryDocumentShow(new List<IDocument>(_repository.GetOutGoingDocument()));
                    break;
                case "sentDocumentsNode":
                    DocumentExchangeShow(new List<IDocument>(_repository.GetSendDocument()));                   
                    break;
                case "processingDocumentsNode":
                    DocumentExchangeShow(new List<IDocument>(_repository.GetProcessingDocument())); 
                    break;
                case "acceptedDocumentsNode":
                    DocumentExchangeShow(new List<IDocument>(_repository.GetSendDocument())); 
                    break;
                case "trashDocumentsNode":
                    HistoryDocumentShow(new List<IDocument>(_repository.GetDeletedDocument()));     
                    break;
                case "IONRootNode" :
                    _contentSpace.Show(new InfoView());
                    break;
            }
            // Publishes a repaint event and then republishes the selection args through the event
            // aggregator, so other subscribers can react to the node change before the tool strip
            // is refreshed.
            OnRePaint();
            OnRefreshDocument(e);
            _tsms.Refresh();
            
        }

        /// <summary>
        /// A list with Count 0 falls back to the information view; any other count shows the
        /// exchange tab.
        /// </summary>
        private void DocumentExchangeShow(List<IDocument> list)
        {
            if (list.Count < 1)
                _hisDocSpace.Show(_info);
            else
                _hisDocSpace.Show(_docExchange);
        }

        private string GetTreeViewName()
        {
            return "DEMO.Resources.Common.TreeViewXML.fnsTreeViewXML.xml";
        }
        
        /// <summary>
        /// Builds the navigation tree: creates its presenter from the loaded XML, subscribes the
        /// selection handler before the view exists, and resolves the resource service, the
        /// workspace locator and the tree and content workspaces used by ContinuesRun.
        /// </summary>
        private void ButtonManagerService(TreeViewXml tv)
        {
            _resSer = _serLoc.GetService<IResourceService>();
            NavigationTreeViewPresenter presenter = new NavigationTreeViewPresenter(_serLoc, tv);
            presenter.NavigationTreeNodeSelected += new EventHandler<EventArgs<TreeNode>>(NavigationTreeNodeSelected);
            _treeview = new NavigationTreeView(presenter);
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            _treeViewSpace = _workLoc.GetWorkSpace("treeViewWorkSpace");
            _contentSpace = _workLoc.GetWorkSpace("contentSpace");
        }

        /// <summary>
        /// Same rule as DocumentExchangeShow, but non-empty lists show the history tab.
        /// </summary>
        private void HistoryDocumentShow(List<IDocument> list)
        {
            if (list.Count < 1)
                _hisDocSpace.Show(_info);
            else
                _hisDocSpace.Show(_history);
        }

        /// <summary>
        /// Shows a fixed OK-only warning box; several commands near the end of the command region
        /// call only this.
        /// </summary>
        private void OnNotImplement()
        {
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens the declaration editor for a catalogue entry through the show service and then
        /// replays the current node selection, so the document lists are queried again after the
        /// editor is shown.
        /// </summary>
        private void ShowDocument(IDocumentInfo doc)
        {
            IFormStyle formStyle;
            if (doc.DocType == "Обращение налогоплательщика")
            {
                formStyle =
                    new FormStyle("Создание декларации", new System.Drawing.Size(800, 615),
                                                 FormBorderStyle.FixedToolWindow,
                                                 FormStartPosition.CenterParent);
            }
            else
            {
                formStyle =
                    new FormStyle("Создание декларации", new System.Drawing.Size(800, 615),
                                                 FormBorderStyle.FixedToolWindow,
                                                 FormStartPosition.CenterParent);

            }
                                   
            IDeclarationViewPresenter<IDeclarationView> presenter =
                new DeclarationViewPresenter(doc, _serLoc,_itemLoc);
            DeclarationView ui = new DeclarationView(presenter);
            // The show service is fetched from the locator each time it is used rather than stored
            // in AfterInit.
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            RefreshDoc();
        }

        /// <summary>
        /// Refresh selected document
        /// </summary>
        private void RefreshDoc()
        {
            // Rebuilds a TreeNode carrying only the stored name and feeds it to the selection
            // handler, which stores the same name again, reselects the detail view and republishes
            // the events.
            string nodeName = _itemLoc.GetItem<string>("fns:SelectedNode");
            TreeNode node = new TreeNode();
            node.Name = nodeName;
            NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }
        #region Commands
        /// <summary>
        /// If the selected document is in state "К отправке", the user picks the documents in a
        /// dialog, and an empty pick ends the command; otherwise both activities use the
        /// repository's processing documents. Send runs before receive, but the report lists
        /// receive first. The tree then goes to the sent node when the document is "Завершен",
        /// otherwise to processing.
        /// </summary>
        [CommandHandler("fns:ExchangeMail")]
        public void OnExchangeMail()
        {
            IDocument doc = _itemLoc.GetItem<IDocument>("fns:SelectedDocument");
            
            if (doc != null && doc.State == "К отправке")
            {
                ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument> presenter =
                new SelectExchangeMailDocumentPresenter(_serLoc);
                SelectExchangeMailDocument ui = new SelectExchangeMailDocument(presenter);
                ui.ShowDialog();
                List<IDocument> list = presenter.GetListToExchange();
                if (list.Count == 0)
                    return;
                _sendAct = new SendActivity(list, _serLoc);
                _receiveAct = new ReceiveActivity(list, _serLoc);
            }
            else
            {
                // GetProcessingDocument is called once per activity, so each activity gets its own
                // query result.
                _sendAct = new SendActivity(_repository.GetProcessingDocument(), _serLoc);
                _receiveAct = new ReceiveActivity(_repository.GetProcessingDocument(), _serLoc);
            }
            _sendAct.Run();
            _receiveAct.Run();
            List<IActivity> comp = new List<IActivity> { _receiveAct, _sendAct };
            IReportPresenter pr = new ReportViewPresenter(_serLoc, comp);
            ReportView rui = new ReportView(pr);
            rui.Text = "Обмен почтой";
            rui.ShowDialog();
            _tsms.Refresh();
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("sentDocumentsNode");
            else
                _treeview.Presenter.NavigateTo("processingDocumentsNode");
            // Compared by reference: if navigation changed the stored selection to another object,
            // no changed-document event is published.
            if (doc != null && doc == _itemLoc.GetItem<IDocument>("fns:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));
        }

        /// <summary>
        /// Same selection rule as OnExchangeMail but runs only the receive activity. The tree moves
        /// only when a document was selected and its first DocumentExchange entry is "Завершен": to
        /// the sent node if the document is also "Завершен", else to processing. With no selected
        /// document the tree stays where it is.
        /// </summary>
        [CommandHandler("fns:ReceiveMail")]
        public void OnReceiveMail()
        {
            IDocument doc = _itemLoc.GetItem<IDocument>("fns:SelectedDocument");
            if (doc != null && doc.State == "К отправке")
            {
                ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument> presenter =
                    new SelectExchangeMailDocumentPresenter(_serLoc);
                SelectExchangeMailDocument ui = new SelectExchangeMailDocument(presenter);
                ui.ShowDialog();
                List<IDocument> list = presenter.GetListToExchange();
                if (list.Count == 0)
                    return;
                _receiveAct = new ReceiveActivity(list, _serLoc);
            }
            else
                _receiveAct = new ReceiveActivity(_repository.GetProcessingDocument(), _serLoc);
            _receiveAct.Run();
            IReportPresenter pr = new ReportViewPresenter(_serLoc,
                                                                  _receiveAct);
            ReportView repUi = new ReportView(pr);
            repUi.Text = "Прием почты";
            repUi.ShowDialog();
            _tsms.Refresh();
            if (doc != null)
                if (doc.DocumentExchange[0].state == "Завершен")
                    if (doc.State == "Завершен")
                        _treeview.Presenter.NavigateTo("sentDocumentsNode");
                    else
                        _treeview.Presenter.NavigateTo("processingDocumentsNode");
            if (doc != null && doc == _itemLoc.GetItem<IDocument>("fns:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));
        }

        /// <summary>
        /// Send-only counterpart of OnExchangeMail, with the same selection dialog, the same
        /// navigation rule and the same changed-document event.
        /// </summary>
        [CommandHandler("fns:SendMail")]
        public void OnSendMail()
        {
            IDocument doc = _itemLoc.GetItem<IDocument>("fns:SelectedDocument");
            if (doc != null && doc.State == "К отправке")
            {
                ISelectExchangeMailDocumentPresenter<ISelectExchangeMailDocument> presenter =
                    new SelectExchangeMailDocumentPresenter(_serLoc);
                SelectExchangeMailDocument ui = new SelectExchangeMailDocument(presenter);
                ui.ShowDialog();
                List<IDocument> list = presenter.GetListToExchange();
                if (list.Count == 0)
                    return;
                _sendAct = new SendActivity(list, _serLoc);
            }
            else
                _sendAct = new SendActivity(_repository.GetProcessingDocument(), _serLoc);
            _sendAct.Run();
            IReportPresenter pr = new ReportViewPresenter(_serLoc,
                                                                  _sendAct);
            ReportView repUi = new ReportView(pr);
            repUi.Text = "Отправка почты";
            repUi.ShowDialog();
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("sentDocumentsNode");
            else
                _treeview.Presenter.NavigateTo("processingDocumentsNode");
            if (doc != null && doc == _itemLoc.GetItem<IDocument>("fns:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));
        }
        /// <summary>
        /// Opens the control-ratio analysis form only when the selected document's Header equals
        /// the one supported title; any other header gets an information box naming that title.
        /// AnalysePresenter is given no document.
        /// </summary>
        [CommandHandler("fns:Analys")]
        public void OnAnalys()
        {
            IDocument doc = _itemLoc.GetItem<IDocument>("fns:SelectedDocument");
            if (doc.Header=="Налоговая декларация на добавленную стоимость")
            {
                IFormStyle formStyle =
                     new FormStyle("Результаты анализа документа на выполнение контрольных соотношений, используемых в " +
                                   "налоговых органах для камеральных проверок",  new Size(680,410),
                                   FormBorderStyle.FixedToolWindow,
                                   FormStartPosition.CenterParent);
                IAnalysePresenter<IAnalyse> presenter = new AnalysePresenter(_serLoc);
                Analyse anls = new Analyse(presenter);
                _showSer = _serLoc.GetService<IShowService>();
                _showSer.Show(anls, formStyle);
            }
            else
            {
                MessageBox.Show(
                    string.Format("В демо-версии доступна проверка только для документа \"{0}\"",
                                  "Налоговая декларация на добавленную стоимость"),
                    "Фельдъегерь 3.0", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        [CommandHandler("fns:View")]
        public void OnView()
        {
        }

        /// <summary>
        /// Creates a new wizard host on each call, registers its inner content space under
        /// "contetIONSpaceMaster" so it can be looked up through the workspace locator, and shows
        /// the first step in it before opening the host. RefreshDoc then replays the node
        /// selection.
        /// </summary>
        [CommandHandler("fns:ION")]
        public void OnSendION()
        {
            IFormStyle formStyle =
                new FormStyle("Мастер запроса ИОН-онлайн.", new System.Drawing.Size(890, 520),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);
            _stepSpace = new ContentMaster();
            _workLoc.Register("contetIONSpaceMaster", _stepSpace.contentSpace);
            _stepSpace.contentSpace.Show(new Step_1(new Step_1_Presenter(_serLoc)));
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(_stepSpace, formStyle);
            RefreshDoc();
        }
       

        /// <summary>
        /// After a Yes, encrypts only the selected document, shows the activity report, refreshes
        /// the tool strip and moves the tree to the outgoing node.
        /// </summary>
        [CommandHandler("fns:Encryption")]
        public void OnEncryption()
        {
            DialogResult result =
                MessageBox.Show("Зашифровать выбранные документы?", "Фельдъегерь 3.0", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IActivity act =
                    new EncryptionActivity(new List<IDocument>() {_itemLoc.GetItem<IDocument>(@"fns:SelectedDocument")},
                                           _serLoc);
                act.Run();
                IReportPresenter presenter = new ReportViewPresenter(_serLoc, act);
                ReportView repUi = new ReportView(presenter);
                repUi.Text = "Шифрование документа и подготовка к отправке";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("outgoingDocumentsNode");
            }
        }

        /// <summary>
        /// Same flow as OnEncryption, but over the GetSignatureDocument result, which is the same
        /// query the tree shows under signedDocumentsNode.
        /// </summary>
        [CommandHandler("fns:EncryptionAll")]
        public void OnEncryptionAll()
        {
            DialogResult result =
                MessageBox.Show("Зашифровать выбранные документы?", "Фельдъегерь 3.0", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IActivity act = new EncryptionActivity(_repository.GetSignatureDocument(), _serLoc);
                act.Run();
                IReportPresenter presenter = new ReportViewPresenter(_serLoc, act);
                ReportView repUi = new ReportView(presenter);
                repUi.Text = "Шифрование документов и подготовка к отправке";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("outgoingDocumentsNode");
            }
        }

        /// <summary>
        /// The selected document's State decides the remaining steps: "Черновик" runs sign, encrypt
        /// and send; "Подписан" runs encrypt and send; "К отправке" runs send only. Each activity
        /// finishes Run before the next one is created, and the ones that ran go into one report in
        /// run order.
        /// </summary>
        [CommandHandler("fns:SendDoc")]
        public void OnSendDoc()
        {
            IEnumerable<IActivity> compActivity=null;
            DialogResult result =
                MessageBox.Show(
                    "Выбранные документы будут последовательно подписаны, зашифрованы и отправлены в налоговый орган. Продолжить?",
                    "Фельдъегерь 3.0", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IDocument doc = _itemLoc.GetItem<IDocument>(@"fns:SelectedDocument");
                switch (doc.State)
                {
                    case "Черновик":

                        IActivity signed = new SignedActivity(new List<IDocument>() { doc }, _serLoc);
                        signed.Run();
                        IActivity encryp = new EncryptionActivity(new List<IDocument>() { doc }, _serLoc);
                        encryp.Run();
                        IActivity send = new SendActivity(new List<IDocument>() { doc }, _serLoc);
                        send.Run();
                        compActivity = new List<IActivity>() { signed, encryp, send };
                        break;
                    case "Подписан":
                        IActivity encryptSigned = new EncryptionActivity(new List<IDocument>() { doc }, _serLoc);
                        encryptSigned.Run();
                        IActivity sendSigned = new SendActivity(new List<IDocument>() { doc }, _serLoc);
                        sendSigned.Run();
                        compActivity = new List<IActivity>() { encryptSigned, sendSigned };
                        break;
                    case "К отправке":
                        IActivity sendOutgoing = new SendActivity(new List<IDocument>() { doc }, _serLoc);
                        sendOutgoing.Run();
                        compActivity = new List<IActivity>() { sendOutgoing };
                        break;
                }
                IReportPresenter presenter = new ReportViewPresenter(_serLoc, compActivity);
                ReportView repUi = new ReportView(presenter);
                repUi.Text = "Подготовка к отправке документа";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("processingDocumentsNode");
            }
        }

        /// <summary>
        /// Three repository-wide stages in order: the GetDirtyDocument result is signed, then the
        /// GetSignatureDocument result is encrypted, then the GetEncryptedDocument result is sent.
        /// Each query is made after the previous stage's Run, so documents changed by one stage can
        /// be picked up by the next.
        /// </summary>
        [CommandHandler("fns:sendAllDoc")]
        public void OnSendAllDoc()
        {
            DialogResult result =
                MessageBox.Show(
                    "Выбранные документы будут последовательно подписаны, зашифрованы и отправлены в налоговый орган. Продолжить?",
                    "Фельдъегерь 3.0", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IActivity signAct = new SignedActivity(_repository.GetDirtyDocument(), _serLoc);
                signAct.Run();
                IActivity encryptAct = new EncryptionActivity(_repository.GetSignatureDocument(), _serLoc);
                encryptAct.Run();
                IActivity sendAct = new SendActivity(_repository.GetEncryptedDocument(), _serLoc);
                sendAct.Run();
                IEnumerable<IActivity> compAct = new List<IActivity>() { signAct, encryptAct, sendAct};
                IReportPresenter presenter = new ReportViewPresenter(_serLoc, compAct);
                ReportView repUi = new ReportView(presenter);
                repUi.Text = "Подготовка к отправке документов";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("processingDocumentsNode");
            }
        }
        
        /// <summary>
        /// Shows the verification results form at 490 by 210; the view is built with no presenter
        /// and no document argument.
        /// </summary>
        [CommandHandler("fns:Verification")]
        public void OnVerification()
        {
            IFormStyle formStyle =
                new FormStyle("Результаты ФЛК", new System.Drawing.Size(490, 210),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);
            VerificationView ui = new VerificationView();
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
        }

        /// <summary>
        /// Two-stage delete. A document not yet in state "Удален" is set to it, logged in the
        /// history manager as a Delete record and the tree moves to the trash node. A document
        /// already in that state is removed from the repository. RefreshDoc runs in both cases.
        /// </summary>
        [CommandHandler("fns:Delete")]
        public void OnDelete()
        {
            DialogResult result =
                MessageBox.Show("Хотите удалить выбранные документы?", "Фельдъегерь 3.0", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IDocument doc = _itemLoc.GetItem<IDocument>(@"fns:SelectedDocument");
                if(doc.State=="Удален")
                    _repository.Remove(doc);
                else
                {
                    doc.State = "Удален";
                    _serLoc.GetService<IHistoryManager>().AddRecord(doc, HistoryType.Delete);
                    _tsms.Refresh();
                    _treeview.Presenter.NavigateTo("trashDocumentsNode");
                }
                RefreshDoc();
            }

        }

        /// <summary>
        /// The activity is built first and handed to SignaturePresenter inside the
        /// certificate-choice form. The report, tool strip refresh and navigation happen only if
        /// the selected document's State is "Подписан" once the form has been shown.
        /// </summary>
        [CommandHandler("fns:Signature")]
        public void OnSignature()
        {
            IActivity act = new SignedActivity(new List<IDocument> { _itemLoc.GetItem<IDocument>(@"fns:SelectedDocument") }, _serLoc);
            IFormStyle formStyle =
                new FormStyle("Выбор сертификата подписи", new System.Drawing.Size(785, 160),
                                                    FormBorderStyle.FixedToolWindow, 
                                                    FormStartPosition.CenterParent);
            ISignaturePresenter<ISignature> presenter=new SignaturePresenter(_serLoc, _itemLoc, act);
            Signature ui = new Signature(presenter);
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            if (_itemLoc.GetItem<IDocument>("fns:SelectedDocument").State == "Подписан")
            {
                IReportPresenter rep = new ReportViewPresenter(_serLoc, act);
                ReportView repUi = new ReportView(rep);
                repUi.Text = "Подпись документов";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("signedDocumentsNode");
            }
        }

        [CommandHandler("fns:SignatureAll")]
        public void OnSignatureAll()
        {
            // Signs every draft document. The report follows when the signing has run, i.e. the
            // activity has a log.
            IActivity act = new SignedActivity(_repository.GetDirtyDocument(), _serLoc);
            // Same certificate form and size as OnSignature; this time the presenter gets the
            // activity over all documents from GetDirtyDocument.
            IFormStyle formStyle =
                new FormStyle("Выбор сертификата подписи", new Size(785, 160),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);
            ISignaturePresenter<ISignature> presenter = new SignaturePresenter(_serLoc, _itemLoc, act);
            Signature ui = new Signature(presenter);
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            if (act.processing != null)
            {
                IReportPresenter rep = new ReportViewPresenter(_serLoc, act);
                ReportView repUi = new ReportView(rep);
                repUi.Text = "Подпись документов";
                repUi.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("signedDocumentsNode");
            }
        }

        /// <summary>
        /// Report form opened modally with no presenter or services; OnTechnicalReport below works
        /// the same way.
        /// </summary>
        [CommandHandler("fns:DocList")]
        public void OnDocList()
        {
            FnsReport ui = new FnsReport();
            ui.ShowDialog();
        }

        [CommandHandler("fns:TechnicalReport")]
        public void OnTechnicalReport()
        {
            FNSTechnicalReport ui = new FNSTechnicalReport();
            ui.ShowDialog();
        }

        /// <summary>
        /// The selection form gets the static catalogue and the item locator. Once it has been
        /// shown, whatever entry is stored under "fns:SelectedDocumentInfo" is opened in the
        /// declaration editor through ShowDocument, and nothing opens when that entry is null.
        /// </summary>
        [CommandHandler("fns:ReportDoc")]
        public void OnReportDoc()
        {
            IFNSDocumentRepository repository = _serLoc.GetService<IFNSDocumentRepository>();
            IFormStyle formStyle =
                new FormStyle("Выбор формы отчетного документа", new System.Drawing.Size(670, 460),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);
            ISelectCreatedDocPresenter<ISelectCreatedDoc> presenter = new SelectCreatedDocPresenter(_serLoc.GetService<IStaticRepository<IDocumentInfo>>(), _serLoc, _itemLoc);
            SelectCreatedDoc ui = new SelectCreatedDoc(presenter);
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            IDocumentInfo createDoc =
            _itemLoc.GetItem<IDocumentInfo>("fns:SelectedDocumentInfo");
            if (createDoc != null)
                ShowDocument(createDoc);
            _tsms.Refresh();
        }

        /// <summary>
        /// Builds a fixed catalogue entry whose DocType matches the first branch in ShowDocument
        /// and opens it in the declaration editor.
        /// </summary>
        [CommandHandler("fns:TaxTreatment")]
        public void OnTaxTreatmnt()
        {
            IDocumentInfo doc =
                    new DocumentInfo("Обращение налогоплательщика", new Bitmap(Resource.TaxXml16x16),
                                                    "Обращение налогоплательщика", 1151087, new DateTime(2007, 1, 1),
                                                    "'NO_OBRNALOG_4613_4613_4613005140461301001_20131127_1E7E565F-7C88-457B-A0A3-B266FEADC472.xml'");
            ShowDocument(doc);
            _tsms.Refresh();

        }

        /// <summary>
        /// Like OnTaxTreatmnt, but the fixed request entry opens in its own ZaprosNP form, and
        /// RefreshDoc then replays the node selection.
        /// </summary>
        [CommandHandler("fns:TaxRequest")]
        public void OnTaxRequest()
        {
            IDocumentInfo doc =
                    new DocumentInfo("Запрос налогоплательщика", new Bitmap(Resource.TaxXml16x16),
                                                    "Запрос налогоплательщика", 1151086, new DateTime(2007, 1, 1),
                                                    "'NO_ZAPNALOG_4613_4613_4613005140461301001_20131127_1E7E565F-7C88-457B-A0A3-B266FEADC472.xml'");
            ZaprosNPPresenter presenter = new ZaprosNPPresenter(doc, _serLoc,_itemLoc);
            ZaprosNP ui = new ZaprosNP(presenter);
            IFormStyle formStyle =
                new FormStyle("Создание запроса налогоплательщика", new System.Drawing.Size(770, 540),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            RefreshDoc();
            _tsms.Refresh();
        }

        /// <summary>
        /// Opens the import form; if an entry is stored under "fns:SelectedDocumentInfo"
        /// afterwards, the node selection is replayed so the lists are queried again. OnXMLReport
        /// routes here too.
        /// </summary>
        [CommandHandler("fns:ImportTax")]
        public void OnImport()
        {
            IFNSDocumentRepository repository = _serLoc.GetService<IFNSDocumentRepository>();
            IFormStyle formStyle =
                new FormStyle("Импорт декларации", new System.Drawing.Size(700, 400),
                                                    FormBorderStyle.FixedToolWindow,
                                                    FormStartPosition.CenterParent);

            IImportPresenter<Import> presenter = new ImportPresenter(_serLoc, _itemLoc);
            Import ui = new Import(presenter);
            _showSer = _serLoc.GetService<IShowService>();
            _showSer.Show(ui, formStyle);
            IDocumentInfo createDoc =
            _itemLoc.GetItem<IDocumentInfo>("fns:SelectedDocumentInfo");
            if (createDoc != null)
                RefreshDoc();
            _tsms.Refresh();
        }
        /// <summary>
        /// This and the other commands that call only OnNotImplement show the shared warning box
        /// and change no state.
        /// </summary>
        [CommandHandler("fns:AlcoholReport")]
        public void OnAlcoholReport()
        {
            OnNotImplement();
        }

        [CommandHandler("fns:XMLReport")]
        public void OnXMLReport()
        {
            OnImport();
        }

        [CommandHandler("fns:TXTReport")]
        public void OnTextReport()
        {
            OnNotImplement();
        }

        [CommandHandler("fns:UnformalizedDoc")]
        public void OnUnformalizeDoc()
        {
            OnNotImplement();
        }
        [CommandHandler("fns:ImportTaxRequest")]
        public void OnImportTaxRequest()
        {
            OnNotImplement();
        }
        [CommandHandler("fns:DocBundle")]
        public void OnDocBundle()
        {
            OnNotImplement();
        }

        #endregion
        #region Events
        /// <summary>
        /// Republishes the tree selection args unchanged through _eventAgregator; the selection
        /// handler calls it right after OnRePaint.
        /// </summary>
        private void OnRefreshDocument(EventArgs<TreeNode> e)
        {
            _eventAgregator.Publication(this, e);
        }
        /// <summary>
        /// Publishes a new RepaintEventArgs each time the selection handler runs, before the
        /// selection args are republished.
        /// </summary>
        private void OnRePaint()
        {
            _eventAgregator.Publication(this, new RepaintEventArgs());
        }
        #endregion

        /// <summary>
        /// The content list and document views are built in LoadViews and shown again by
        /// ContinuesRun; _stepSpace is replaced on each OnSendION call.
        /// </summary>
        private ContentView _contentView;
        private DocumentView _documentView;
        private ContentMaster _stepSpace;
    }
}
