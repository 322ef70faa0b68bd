/*
 * Runs the RosStat tab of a Windows Forms client, from the navigation tree and its content areas
 * to the commands that create, sign, send, receive, delete and restore document exchanges.
 * AfterInit loads the tree XML, builds the tree presenter, and registers the repositories and
 * services. ContinuesRun then places the views into their workspaces, building them once through
 * LoadViews, so it must follow AfterInit. A node click fills the lists from a repository and
 * publishes the node to the views. The command handlers run wizards and activities that coordinate
 * through string keys in the shared ItemLocator, such as the selected node, the selected exchange
 * or document, and the wizard's next-step flag.
 */
using System;
using System.Collections.Generic;
using DEMO.Infrastructure.Module;
using CompositeUI;
using DEMO.Utility.Services;
using DEMO.Utility;
using System.Windows.Forms;
using System.Drawing;
using DEMO.RosStat.Services;
using DEMO.RosStat;
using DEMO.RosStat.View;
using DEMO.RosStat.Repository;
using DEMO.RosStat.Common;
using DEMO.RosStat.Activity;
using DEMO.RosStat.Events;

namespace DEMO.RosStat
{
    /// <summary>
    /// Builds on AbstractModuleClass and uses its LoadMenu, its name fields and its
    /// _eventAgregator, which every notification in this class is published through.
    /// </summary>
    public class FSGSModule : AbstractModuleClass
    {
        #region Fields
        //стандартные
        private IServiceLocator _serLoc;
        private IResourceService _resSer;
        /// <summary>
        /// Resolved in ButtonManagerService during AfterInit; LoadViews and the exchange wizard
        /// read it, so neither may run before AfterInit.
        /// </summary>
        private IWorkSpaceLocator _workLoc;

        //пространства документа
        private IWorkspace _treeViewSpace;
        private IWorkspace _contentSpace;
        private IWorkspace _docSpace;
        private IWorkspace _hisDocSpace;

        //Сервисы
        private ToolStripManagerService _tsms;
        /// <summary>
        /// Shared key-value store handed to the toolstrip manager and to every presenter; the
        /// selection keys and the wizard flag all travel through it.
        /// </summary>
        private ItemLocator _itemLoc;
        private ICommandLocator _comLoc;
        /// <summary>
        /// Both this field and _exchangeRepository are resolved in AfterInit from the one
        /// IRosStatDocumentRepository registration; the command handlers use only _repository.
        /// </summary>
        private IRosStatDocumentRepository _repository;
        private IRosStatDocumentRepository _exchangeRepository;
        /// <summary>
        /// Holds plain Document items for the dirty and deleted document nodes, apart from the
        /// exchange items kept in _repository.
        /// </summary>
        private DocumentRepository _documentRepository;

        //UserControl'ы
        private InformationView _info;
        /// <summary>
        /// Shown in the details area only when the selected exchange node lists at least one
        /// exchange.
        /// </summary>
        private TabDocExSpace _docExchange;
        private ContentView _contentView;
        private DocumentView _documentExchangeView;
        private NavigationTreeView _treeview;
        /// <summary>
        /// Content view for the two Document nodes; the exchange nodes use _contentView instead.
        /// </summary>
        private DirtyDocumentPackView _documentView;
        /// <summary>
        /// Guards LoadViews so the views are built once, however often ContinuesRun is called.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Set by the document-type step of OnCreateDoc and passed to the signing step; when no
        /// type case matches it keeps its earlier value.
        /// </summary>
        private String _reportType;
        private TreeViewPainter _painter;
        private ReceiptReportService _receiptserv;
        private IShowService _showSer;

        //Выполняющие активности
        private SendActivity _sendAct;
        private ReceiveActivity _receiveAct;

        /// <summary>
        /// One dialog instance, built in LoadViews and reused by every OnCreateDocument call, so
        /// that command needs LoadViews to have run.
        /// </summary>
        private CreateDocument _createDocument;
        #endregion
        #region Методы
        public FSGSModule(IServiceLocator serLoc)
            : base(serLoc)
        {
            _serLoc = serLoc;
            //имена для обращеия к табу: меню, стрипу, дереву и рабочей области
            menuName = "menuRosStat";
            toolStripName = "toolStripRosStat";
            treeViewName = "treeViewRosStat";
            contentViewName = "contentRosStat";
            // Starts false so the first ContinuesRun builds the views.
            isLoaded = false;
        }
        //метод вызывается после того как отработает конструктор.
        //сначала загружается дерево меню и панель инструментов
        protected override void AfterInit()
        {
            // The tree XML must be loaded first, because ButtonManagerService builds the tree
            // presenter from it.
            TreeViewXml tv = base.LoadMenu<TreeViewXml>(GetTreeViewName()); //загружаем дерево
            ButtonManagerService(tv);   //интерпретирует атрибуты дерева 
            // The ItemLocator is created before the toolstrip manager and any presenter, since all
            // of them take it in their constructors.
            _itemLoc = new ItemLocator();
            _comLoc = _serLoc.GetService<ICommandLocator>();
            _tsms = new ToolStripManagerService(_itemLoc, _comLoc, _serLoc);
            // Registration comes before any ContinuesRun, which calls Refresh on this manager.
            _tsms.Register();
            _receiptserv = new ReceiptReportService();
            _serLoc.Register<ReceiptReportService>(_receiptserv);

            // These four registrations must come before the GetService calls below, which resolve
            // the first two types from them.
            _serLoc.Register<IRosStatDocumentRepository>(new docRepository());
            _serLoc.Register<StaticDocumentRepository>(new StaticDocumentRepository());
            _serLoc.Register<DocumentRepository>(new DocumentRepository());
            _serLoc.Register<IRosStatDocumentPackRepository>(new RepositoryPack());

			// _repository and _exchangeRepository ask for the same service type, so both come from
			// the docRepository registered above.
			_repository = _serLoc.GetService<IRosStatDocumentRepository>();
            _documentRepository = _serLoc.GetService<DocumentRepository>();
            _exchangeRepository = _serLoc.GetService<IRosStatDocumentRepository>();
            _showSer = _serLoc.GetService<IShowService>();
        }
        //метод вызывается после Run() каждый раз
        protected override void ContinuesRun()
        {
            // Views and the two detail workspaces exist only after LoadViews, so they are built
            // here before any Show call.
            if (!isLoaded)
                LoadViews();

            _treeViewSpace.Show(_treeview);
            _contentSpace.Show(_contentView);
            _docSpace.Show(_documentExchangeView);
            _hisDocSpace.Show(_info);
            // Refreshes the toolstrip after the views are placed so its buttons reflect the
            // current item keys.
            _tsms.Refresh();
            // Each visit to the tab opens at the draft exchanges node.
            _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
        }
        //метод вызывается внутри ContinuesRun() если представление не было загружено
        //здесь вызывается конструктор представления
        protected override void LoadViews()
        {
            // Every presenter here gets the same service locator and, where given, the same
            // ItemLocator, so the views share selection keys with the module.
            _contentView = new ContentView(new ContentViewPresenter(_serLoc));
            _docExchange = new TabDocExSpace(new TabDocExSpacePresenter(_serLoc, _itemLoc));
           // _docSpace and _hisDocSpace are resolved here rather than with the other two
           // workspaces, so anything showing into them needs this method to have run.
           _docSpace = _workLoc.GetWorkSpace("contentDocumentSpace");
            _documentExchangeView = new DocumentView(new DocumentViewPresenter(_serLoc, _itemLoc));
            _documentView = new DirtyDocumentPackView(new DirtyDocumentPackPresenter(_serLoc, _itemLoc));
            _hisDocSpace = _workLoc.GetWorkSpace("contentDocumentDetailsSpace");
            _createDocument = new CreateDocument(new CreateDocumentPresenter(_serLoc, _itemLoc));
            _info = new InformationView();
            _painter = new TreeViewPainter(_serLoc);

            // Set only after every view and workspace is assigned.
            isLoaded = true;
        }
        //метод возвращает имя меню
        protected override string GetMenuName()
        {
            // Dotted resource path of the menu XML, returned to the base class on request.
            return "DEMO.Resources.Common.MenuXML.menurosstat.xml";
        }
        //метод возвращает имя панели инструментов
        protected override string GetToolStripName()
        {
            // Dotted resource path of the toolstrip XML, returned to the base class like the menu
            // name.
            return "DEMO.Resources.Common.ToolStripXML.toolStriprosstat.xml";
        }
        //метод интерпретер атрибутов дерева
        private void ButtonManagerService(TreeViewXml tv)
        {
            //обработчик событий
            _resSer = _serLoc.GetService<IResourceService>();
            // The presenter is built from the loaded tree XML and given
            // NavigationTreeNodeSelected, the module's one entry point for node clicks, before the
            // view wraps it.
            NavigationTreeViewPresenter preTree = new NavigationTreeViewPresenter(_serLoc, tv);
            preTree.NavigationTreeNodeSelected += NavigationTreeNodeSelected;
            _treeview = new NavigationTreeView(preTree);
            // The workspace locator is kept in _workLoc for LoadViews and for the exchange wizard
            // presenter.
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            _treeViewSpace = _workLoc.GetWorkSpace("treeViewWorkSpace");
            _contentSpace = _workLoc.GetWorkSpace("contentSpace");
        }
        //метод возвращает имя xml документа с содержием дерева
        private string GetTreeViewName()
        {
            return "DEMO.Resources.Common.TreeViewXML.RosStatTreeViewXML.xml";
        }
        #region Обработчики
        //метод, интерпретирующий нажатие на узлы в дереве
        private void DocumentExchangeShow(List<IDocumentExchange> list)
        {
            // The overload is chosen by element type: exchange lists come here, Document lists go
            // to the other overload. With 0 exchanges the details area shows _info; with 3 it
            // shows _docExchange.
            _contentSpace.Show(_contentView);
            if (list.Count < 1)
            {
                _hisDocSpace.Show(_info);
            }
            else
            {
                _hisDocSpace.Show(_docExchange);
            }
        }
        /// <summary>
        /// Shows the document list view and leaves the details area and the list contents
        /// untouched.
        /// </summary>
        private void DocumentExchangeShow(List<Document> list)
        {
            _contentSpace.Show(_documentView);
        }
        private void NavigationTreeNodeSelected(object sender, EventArgs<TreeNode> e)
        {
            // The node name is stored first so RefreshDoc can replay this node later.
            _itemLoc.Add(e.Data.Name, "RosStat:SelectedNode");
            //в зависимости от узла заполняем список выделенных документов
            switch (e.Data.Name)
            {
                // The first two cases read Document items from _documentRepository and the other
                // six read exchanges from _repository; each result is copied into a new List. A
                // name not listed changes no view but still repaints, publishes and refreshes
                // below.
                case "dirtyDocumentNode":
                    DocumentExchangeShow(new List<Document>(_documentRepository.GetDirtyDocument()));
                    break;
                case "deletedDocumentNode":
                    DocumentExchangeShow(new List<Document>(_documentRepository.GetDeletedDocument()));
                    break;

                case "dirtyDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetDirtyDocument()));
                    break;
                case "signedDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetSignatureDocument()));
                    break;
                case "processingDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetInProcessDocument()));
                    break;
                case "doneDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetDoneDocument()));
                    break;
                case "deletedDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetDeletedDocument()));
                    break;
                case "errorDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetErrorDocument()));
                    break;
            }
            // Asks the tree to repaint after the content view is switched.
            OnRePaint();
            // The commands act on the selection of the list this node shows: the lists select
            // their first row as they are filled, and the selection of the list not shown (filled
            // too, or left from another node) is dropped.
            _itemLoc.Remove("RosStat:SelectedDocument");
            _itemLoc.Remove("RosStat:SelectedDirtyDocument");
            // Publishes the node event, which the lists receive to fill themselves and select
            // their first row.
            OnRefreshDocument(e);
            // For example, on "dirtyDocumentNode" the exchange key is removed and the document key
            // set by the document list stays, so the commands act on a Document.
            _itemLoc.Remove(e.Data.Name == "dirtyDocumentNode" || e.Data.Name == "deletedDocumentNode"
                ? "RosStat:SelectedDocument" : "RosStat:SelectedDirtyDocument");
            // The toolstrip refreshes only after the selection keys are settled, so the enabled
            // commands match the shown list.
            _tsms.Refresh();
        }
        //-------------------------------------------------------------------------
        #endregion
        #region методы-команды
        //-------------------------------------------------------------------------
        private void RefreshDoc()
        {
            // Builds a bare TreeNode carrying only the stored name and replays the handler, which
            // reads nothing but the node's Name.
            string name = _itemLoc.GetItem<string>("RosStat:SelectedNode");
            TreeNode node = new TreeNode();
            node.Name = name;
            NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }
        [CommandHandler("RosStat:CreateDoc")]
        public void OnCreateDoc()
        {
	        // Each wizard step is hosted in createMaster and checked right after Show returns: a
	        // step sets "RosStat:NextStepMaster" to go on, and the flag is removed at once so the
	        // next step has to set it again.
	        IFormStyle fs = new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510),
	            FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                CreateRosStatexchangePresenter masterPresenter = new CreateRosStatexchangePresenter(_serLoc);
                CreateMaster createMaster = new CreateMaster(masterPresenter);
                IRosStatexchangePresenter rosStatExchangePresenter = new RosStatexchangePresenter(_serLoc, _itemLoc,_workLoc);
                RosStatexchange rosStatExchange = new RosStatexchange(rosStatExchangePresenter, _serLoc, _itemLoc);
                createMaster.contentSpace.Show(rosStatExchange);
                _showSer = _serLoc.GetService<IShowService>();
                _showSer.Show(createMaster, fs);
                if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster")) //следующий шаг
                {
                    _itemLoc.Remove("RosStat:NextStepMaster");
                    // The document type chosen in the first step picks the second step: a letter,
                    // a statistical report or an accounting report, each recorded in _reportType.
                    String documentType = _itemLoc.GetItem<string>("RosStat:Document");
                    switch(documentType)
	                    {
		                    case "Письмо":
                                this._reportType = "Письмо";
                                ICreateLetterPresenter letterPresenter = new CreateLetterPresenter(this._serLoc, this._itemLoc);
                                CreateLetter letter = new CreateLetter(letterPresenter);
                                    createMaster.contentSpace.Show(letter);        
                                    _showSer = _serLoc.GetService<IShowService>();
                                    _showSer.Show(createMaster, fs);
                                break;
                            case "Статистический отчет":
                                this._reportType = "Статистический отчет";
                                ICreateTerminalPresenter terminalPresenter = new CreateTerminalPresenter(_serLoc, _itemLoc);
                                CreateTerminal terminal = new CreateTerminal(terminalPresenter);
                                createMaster.contentSpace.Show(terminal);
                                _showSer = _serLoc.GetService<IShowService>();
                                _showSer.Show(createMaster, fs);
                                break;
                            case "Бухгалтерский отчет":
                                this._reportType = "Бухгалтерский отчет";
                                ICreateTerminalIPresenter terminalIPresenter = new CreateTerminalIPresenter(_serLoc, _itemLoc);
                                CreateTerminalI terminalI = new CreateTerminalI(terminalIPresenter);
                                createMaster.contentSpace.Show(terminalI);
                                _showSer = _serLoc.GetService<IShowService>();
                                _showSer.Show(createMaster, fs);
                                break;
	                    }
                        // The signing step is placed in createMaster and also shown on its own
                        // with a separate style; it receives _reportType from the branch above.
                        if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster"))//следующий шаг
                        {
                            _itemLoc.Remove("RosStat:NextStepMaster");
                            IFormStyle signStepStyle = new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                            ICreateStepSignPresenter createStepSignPresenter = new CreateStepSignPresenter(_serLoc, _itemLoc, _reportType);
                            CreateStepSign createStepSign = new CreateStepSign(createStepSignPresenter);
                            createMaster.contentSpace.Show(createStepSign);
                            _showSer.Show(createStepSign, signStepStyle);
                            if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster"))//следующий шаг
                            {
                                _itemLoc.Remove("RosStat:NextStepMaster");
                                IFormStyle endStepStyle= new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                                ICreateStepEndPresenter createStepEndPresenter = new CreateStepEndPresenter(_serLoc, _itemLoc);
                                CreateStepEnd createStepEnd = new CreateStepEnd(createStepEndPresenter);
                                createMaster.contentSpace.Show(createStepEnd);
                                _showSer.Show(createStepEnd, endStepStyle);
                                // If the final step ends without setting the flag, the exchange
                                // being created is removed from the repository and the document
                                // keys are dropped; it is neither shown nor signed nor sent.
                                if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster") == false)//окончание
                                {
                                    _repository.Remove(_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"));
                                    _itemLoc.Remove("RosStat:Document");
                                    _itemLoc.Remove("RosStat:DocumentPack");
                                }
                                // Otherwise an exchange left as a draft goes to the drafts node. Any
                                // other state runs Express, which signs and may send it at once.
                                else if (_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument").State == "Черновик")
                                    _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
                                else
                                    Express();
                                // The flag is cleared once the final step has been handled,
                                // whatever branch ran.
                                _itemLoc.Remove("RosStat:NextStepMaster");
                            }
                            else _itemLoc.Remove("RosStat:DocumentPack");
                        }
                }
            // Runs on every outcome, including a wizard cancelled at its first step, so the list
            // reflects any exchange added or removed.
            RefreshDoc();
        }

        [CommandHandler("RosStat:CreateDocument")]
        public void OnCreateDocument()
        {
            // The selection dialog is the instance built in LoadViews, so earlier entries may
            // persist in it between calls.
            IFormStyle fs = new FormStyle("Выбор создаваемого отчетного документа", new Size(670, 470),
            FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                _showSer.Show(_createDocument, fs);

                // After the dialog, a document under the dirty-document key moves the tree to the
                // drafts node if its state is "Черновик" and to the deleted node for any other
                // state.
                if (_itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument") !=null)
                {
                if (_itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument").State == "Черновик")
                    _treeview.Presenter.NavigateTo("dirtyDocumentNode");
                else
                    _treeview.Presenter.NavigateTo("deletedDocumentNode");
                }

            RefreshDoc();
        }

        [CommandHandler("RosStat:Delete")]
        public void OnDelete()
        {
            // Deletion has two stages: the first call marks an item "Удален" and moves to the
            // deleted node, and a second call on an item already in that state removes it from its
            // repository.
            DialogResult res = MessageBox.Show("Хотите удалить выбранные документы?", "Фельдъегерь 3.0",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // Both the exchange and the document selections are handled here, but
                // NavigationTreeNodeSelected leaves only one of them set, so normally one branch
                // acts.
                IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
                if (doc != null)
                {
                    if (doc.State == "Удален")
                        _repository.Remove(doc);
                    else
                    {
                        doc.State = "Удален";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("deletedDocumentExchangesNode");
                    }
                }
                Document ddoc = _itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument");
                if (ddoc != null)
                    if (ddoc.State == "Удален")
                        _documentRepository.Remove(ddoc);
                    else
                    {
                        ddoc.State = "Удален";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("deletedDocumentNode");
                    }
                // The list is refreshed only when the user answered Yes.
                RefreshDoc();
            }

        }

        [CommandHandler("RosStat:DocExchange")]
        public void OnDocExchange()
        {
                // Wizard that builds an exchange from a document: a details step, a signing step
                // fixed to "Статистический отчет", then an end step, each advanced by the
                // "RosStat:NextStepMaster" flag.
                IFormStyle fs = new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510),
    FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                CreateRosStatexchangePresenter masterPresenter = new CreateRosStatexchangePresenter(_serLoc);
                CreateMaster createMaster = new CreateMaster(masterPresenter);
                ICreateDocExhPresenter docExhPresenter = new CreateDocExhPresenter(_serLoc, _itemLoc);
                CreateDocExch docExhInfo = new CreateDocExch(docExhPresenter);
                createMaster.contentSpace.Show(docExhInfo);
                _showSer = _serLoc.GetService<IShowService>();
                _showSer.Show(createMaster, fs);
                if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster")) //следующий шаг
                {
                    _itemLoc.Remove("RosStat:NextStepMaster");
                    IFormStyle signStepStyle = new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                    ICreateDocEcxhStepSignPresenter createDocEcxhStepSignPresenter = new CreateDocEcxhStepSignPresenter(_serLoc,_itemLoc, "Статистический отчет");
                    CreateDocExhStepSign createDocExhStepSign = new CreateDocExhStepSign(createDocEcxhStepSignPresenter);
                    createMaster.contentSpace.Show(createDocExhStepSign);
                    _showSer.Show(createDocExhStepSign, signStepStyle);
                    if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster"))//следующий шаг
                    {
                        _itemLoc.Remove("RosStat:NextStepMaster");
                        IFormStyle endStepStyle = new FormStyle("Мастер создания документооборота РосСтат", new Size(820, 510), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                        ICreateDocExchStepEndPresenter createDocExchStepEndPresenter = new CreateDocExchStepEndPresenter(_serLoc, _itemLoc);
                        CreateDocExchStepEnd createDocExchStepEnd = new CreateDocExchStepEnd(createDocExchStepEndPresenter);
                        createMaster.contentSpace.Show(createDocExchStepEnd);
                        _showSer.Show(createDocExchStepEnd, endStepStyle);
                        // If the end step closes without the flag, the pack key is dropped as
                        // well.
                        if (_itemLoc.GetItem<bool>("RosStat:NextStepMaster") == false)//окончание
                        {
                            _documentRepository.Remove(_itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument"));
                            _itemLoc.Remove("RosStat:DocumentPack");
                        }
                        _itemLoc.Remove("RosStat:NextStepMaster");
                        // Whichever way the end step closed, the source document is removed from
                        // _documentRepository, and the exchange under the exchange key is sent to
                        // the drafts node if it is "Черновик" or through Express otherwise.
                        _documentRepository.Remove(_itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument"));
                        if (_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument").State == "Черновик")
                            _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
                        else
                            Express();
                    }
                    else
                       _itemLoc.Remove("RosStat:SelectedDirtyDocument");
                }
            RefreshDoc();
        }
        
        [CommandHandler("RosStat:Signature")]
        public void OnSignature()
        {
            // The single selected exchange is wrapped in a list because SignedActivity takes a
            // list.
            List<IDocumentExchange> dexList = new List<IDocumentExchange>();
            dexList.Add(_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"));
            IActivity sgn = new SignedActivity(dexList, _serLoc);
            sgn.Run();
            // The report and navigation happen only if signing left the exchange "Подписан";
            // otherwise nothing is shown and the tree stays on its node.
            if (_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument").State == "Подписан")
            {
                IReportPresenter rep = new ReportViewPresenter(_serLoc, sgn);
                ReportView report = new ReportView(rep);
                report.Text = "Подпись документов";
                report.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("signedDocumentExchangesNode");
            }
        }


        [CommandHandler("RosStat:SignatureAll")]
        public void OnSignatureAll()
        {
            // Signs every draft exchange, but the report depends only on the selected one: with no
            // exchange selected, no report is shown even when drafts were signed.
            IActivity sgn = new SignedActivity(_repository.GetDirtyDocument(), _serLoc);
            sgn.Run();
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
            if (doc != null && doc.State == "Подписан")
            {
                IReportPresenter rep = new ReportViewPresenter(_serLoc, sgn);
                ReportView report = new ReportView(rep);
                report.Text = "Подпись документов";
                report.ShowDialog();
                _tsms.Refresh();
                _treeview.Presenter.NavigateTo("signedDocumentExchangesNode");
            }
        }


        /// <summary>
        /// Экспресс функция, обмен почтой в одно нажатие мыши
        /// </summary>
        public void Express()
        {
            // An exchange already "Подписан" gets only a signing activity; any other state,
            // including a null selection, gets signing and then sending, each over a one-item
            // list.
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
            List<IActivity> act;
            if (doc != null && doc.State == "Подписан")
            {

                List<IDocumentExchange> list = new List<IDocumentExchange>();
                list.Add(doc);
                IActivity sgn = new SignedActivity(list, _serLoc);
                sgn.Run();

                act = new List<IActivity>();
                act.Add(sgn);
            }
            else
            {
                List<IDocumentExchange> list = new List<IDocumentExchange>();
                list.Add(doc);
                IActivity sgn = new SignedActivity(list, _serLoc);

                List<IDocumentExchange> sendList = new List<IDocumentExchange>();
                sendList.Add(doc);
                _sendAct = new SendActivity(sendList, _serLoc);

                // Both activities are built first, then signing runs before sending.
                sgn.Run();
                _sendAct.Run();

                act = new List<IActivity>();
                act.Add(sgn);
                act.Add(_sendAct);
            }
            // One report lists the results of every activity in act.
            IReportPresenter rep = new ReportViewPresenter(_serLoc, act);
            ReportView report = new ReportView(rep);
            report.Text = "Обмен почтой";
            report.ShowDialog();
            _tsms.Refresh();

            // A sent exchange goes to the processing node, and anything else to the signed node.
            if (doc != null && doc.State == "Отправлен/Принят")
                _treeview.Presenter.NavigateTo("processingDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("signedDocumentExchangesNode");
            // Navigation may change the selection, so the change event is published only when the
            // key still holds the same object.
            if (doc != null && doc==_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"))
               _eventAgregator.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(doc));
        }

        [CommandHandler("RosStat:ExchangeMail")]
        public void OnExchangeMail()
        {
            // Only the selected exchange picks the branch: if it is "Подписан", every signed
            // exchange is sent; otherwise every in-process exchange is sent and then received.
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
            List<IActivity> act;
            if (doc != null && doc.State == "Подписан")
            {
                _sendAct = new SendActivity(_repository.GetSignatureDocument(), _serLoc);
                _sendAct.Run();

                act = new List<IActivity>();
                act.Add(_sendAct);
            }
            else
            {
                _sendAct = new SendActivity(_repository.GetInProcessDocument(), _serLoc);
                // Both in-process lists are fetched before either activity runs, so the receive
                // list is taken before sending.
                _receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(),_serLoc);
                _sendAct.Run();
                _receiveAct.Run();

                act = new List<IActivity>();
                act.Add(_sendAct);
                act.Add(_receiveAct);
            }
                IReportPresenter rep = new ReportViewPresenter(_serLoc, act);
                ReportView report = new ReportView(rep);
                report.Text = "Обмен почтой";
                report.ShowDialog();
                _tsms.Refresh();

            // A selected exchange that ends "Завершен" leads to the done node, anything else to
            // the processing node.
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("doneDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("processingDocumentExchangesNode");
            if (doc != null && doc==_itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"))
                _eventAgregator.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(doc));


        }

        [CommandHandler("RosStat:ReceiveMail")]
        public void OnReceiveMail()
        {
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
            // Nothing happens when no exchange is selected or the selection is still "Подписан".
            if (doc != null && doc.State != "Подписан")
            {
                _receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
                _receiveAct.Run();
                IReportPresenter rep = new ReportViewPresenter(_serLoc, _receiveAct);
                ReportView report = new ReportView(rep);
                report.Text = "Прием почты";
                report.ShowDialog();
                _tsms.Refresh();
                // Indexing the first transaction needs the exchange to have at least one;
                // navigation happens only when that transaction is "Отправлено".
                if (doc != null && doc.DocumentTransactions[0].state == "Отправлено")
                if (doc != null && doc.State == "Завершен")
                    _treeview.Presenter.NavigateTo("doneDocumentExchangesNode");
                else
                    _treeview.Presenter.NavigateTo("processingDocumentExchangesNode");
                // The change event does not depend on the transaction check above, only on the
                // selection being unchanged.
                if (doc != null && doc == _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"))
                    _eventAgregator.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(doc));
            }

        }

        [CommandHandler("RosStat:SendMail")]
        public void OnSendMail()
        {
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
            // Picks the list like OnExchangeMail but only sends; with no selection the in-process
            // exchanges are sent.
            if (doc != null && doc.State == "Подписан")
                _sendAct = new SendActivity(_repository.GetSignatureDocument(), _serLoc);
            else
                _sendAct = new SendActivity(_repository.GetInProcessDocument(), _serLoc);
            _sendAct.Run();
            IReportPresenter rep = new ReportViewPresenter(_serLoc, _sendAct);
            ReportView report = new ReportView(rep);
            report.Text = "Отправка почты";
            report.ShowDialog();
            // The target node follows the selected exchange's state after sending, as in
            // OnExchangeMail.
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("doneDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("processingDocumentExchangesNode");
            if (doc != null && doc == _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument"))
                _eventAgregator.Publication<SelectedChangedDocEventArgs>(this, new SelectedChangedDocEventArgs(doc));
        }

        [CommandHandler("RosStat:Processing")]
        public void OnProcessing()
        {
            // Shows a "not available in the demo" message and does nothing else.
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [CommandHandler("RosStat:ReceiveMailForAllConnect")]
        public void OnReceiveMailForAllConnect()
        {
            // Same demo message as OnProcessing, with no other action.
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [CommandHandler("RosStat:Restore")]
        public void OnRestore()
        {
            // Mirrors OnDelete: an item not in "Черновик" is set back to it and the tree moves to
            // the matching drafts node, while one already in that state is added to its
            // repository.
            DialogResult res = MessageBox.Show("Хотите восстановить выбранные документы?", "Фельдъегерь 3.0",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("RosStat:SelectedDocument");
                if (doc != null)
                {
                    if (doc.State == "Черновик")
                        _repository.Add(doc);
                    else
                    {
                        doc.State = "Черновик";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
                    }
                }
                Document ddoc = _itemLoc.GetItem<Document>("RosStat:SelectedDirtyDocument");
                if (ddoc != null)
                    if (ddoc.State == "Черновик")
                        _documentRepository.Add(ddoc);
                    else
                    {
                        ddoc.State = "Черновик";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("dirtyDocumentNode");
                    }
                // As in OnDelete, the refresh runs only after a Yes answer.
                RefreshDoc();
            }
        }
        //-------------------------------------------------------------------------
        #endregion
        #region события-уведомления
        //обновления отображения документов в рабочей области
        private void OnRefreshDocument(EventArgs<TreeNode> e)
        {
            // Republishes the tree node event as it came in; the type argument is inferred as
            // EventArgs<TreeNode>.
            _eventAgregator.Publication(this, e);
        }
        //-------------------------------------------------------------------------

        //перерисовать внешний вид треевью на содержимое
        private void OnRePaint()
        {
            // The repaint event carries no data; subscribers only learn that the tree should be
            // redrawn.
            _eventAgregator.Publication(this, new RepaintEventArgs());
        }
        #endregion

        #endregion

    }
}
