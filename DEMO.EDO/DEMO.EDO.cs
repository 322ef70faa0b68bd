/*
 * Wires a document exchange module into the composite UI shell. AfterInit loads the navigation
 * tree, registers the toolbar manager, the receipt report service and three repositories.
 * ContinuesRun builds the views once and shows them in named workspaces. Selecting a tree node is
 * the central path: the handler stores the node name in the shared ItemLocator, clears the
 * workspaces, picks views by node name, then publishes repaint and refresh events. The command
 * handlers chain modal dialogs that pass the current document through ItemLocator keys such as
 * "edo:Document" and "edo:SelectedDocument", then navigate the tree to a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CompositeUI;
using System.Windows.Forms;
using System.Drawing;
using System.CodeDom.Compiler;
using DEMO.EDO.View;
using DEMO.Utility;
using DEMO.Utility.Services;
using DEMO.EDO.Services;
using DEMO.EDO.Events;
using DEMO.EDO.Activity;
using DEMO.EDO.Repository;
using DEMO.EDO.Common;
using DEMO.Infrastructure.Module;
using DEMO.EDO.Views;

namespace DEMO.EDO
{
    /// <summary>
    /// Функциональный модуль 
    /// </summary>
    public class EDOModule : AbstractModuleClass
    {
        /// <summary>
        /// Show service, fetched again from the service locator before each dialog in the command
        /// handlers.
        /// </summary>
        private IShowService _showSer;
        private IServiceLocator _serLoc;
        private ICommandLocator _comLoc;
        private IResourceService _resSer;
        /// <summary>
        /// Set in ButtonManagerService; LoadViews needs it to look up the remaining workspaces, so
        /// AfterInit must have run first.
        /// </summary>
        private IWorkSpaceLocator _workLoc;
        /// <summary>
        /// Workspaces resolved by name: the tree and content ones in ButtonManagerService, the
        /// others in LoadViews.
        /// </summary>
        private IWorkspace _treeViewSpace;
        private IWorkspace _contentSpace;
        private IWorkspace _hisDocSpace;
        private IWorkspace _docSpace;
        private IWorkspace _contrAgentSearchSpace;
        private IWorkspace _contrAgentResultSpace;
        /// <summary>
        /// False until LoadViews has run once; ContinuesRun checks it so the views are built a
        /// single time and reused on later activations.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Read from the service locator after AfterInit registers docRepository; OnImport reads it
        /// again before adding a document.
        /// </summary>
        private IEDODocumentRepository _repository;
        private IEDORepositorySearchRepository _searchRepository;
        // Транспортный объект
        private ItemLocator _itemLoc;
        // Менеджер панели
        private ToolStripManagerService _tsms;
        // Навигационная панель
        private NavigationTreeView _treeview;
        // Рабочий стол
        private ContentView _contentView;
        // Окно контрагентов
        private ContentContrAgentsView _contentContrAgentsView;
        // Редактор документа
        private DocumentView _documentView;
        // Окно информации о документе
        private InformationView _info;
        // Окно переписки по документу
        private TabDocExSpace _docExchange;
        // Отрисовка дерева навигации
        private TreeViewPainter _painter;
        // Активность отправки
        private SendActivity _sendAct;
        // Активность принятия
        private ReceiveActivity _receiveAct;
        // Окно поиска контрагентов
        private ContrAgentSearchView _contrAgentSearchView;
        /// <summary>
        /// Created and registered in AfterInit under its concrete type.
        /// </summary>
        private ReceiptReportService _receiptserv;


        /// <summary>
        /// Конструктор
        /// </summary>
        public EDOModule(IServiceLocator serLoc)
            : base(serLoc)
        {
            // Kept for AfterInit, LoadViews and the command handlers, which all resolve services
            // and build presenters from it.
            this._serLoc = serLoc;
            // Assigns inherited name fields for the menu, tool strip, tree view and content view.
            menuName = "menuEDO";
            toolStripName = "toolStripEDO";
            treeViewName = "treeViewEDO";
            contentViewName = "contentEDO";

            isLoaded = false;
        }

        /// <summary>
        /// Выполняется после инициализации модуля
        /// </summary>
        protected override void AfterInit()
        {
            // The tree XML is loaded and ButtonManagerService runs first, because that step
            // creates the tree view and the two main workspaces.
            TreeViewXml tv = base.LoadMenu<TreeViewXml>(GetTreeViewName());
            ButtonManagerService(tv);
            // One ItemLocator instance is shared by the toolbar manager and every presenter built
            // later; the handlers exchange documents and the selected node name through it.
            _itemLoc = new ItemLocator();
            _comLoc = _serLoc.GetService<ICommandLocator>();
            _tsms = new ToolStripManagerService(_itemLoc, _comLoc, _serLoc);
            _tsms.Register();
            _receiptserv = new ReceiptReportService();
            _serLoc.Register<ReceiptReportService>(_receiptserv);
            //Регистрация репозиториев в сервисной локаторе
            _serLoc.Register<IRepositorySearch>(new StaticRepository());
            _serLoc.Register<IEDODocumentRepository>(new docRepository());
            _serLoc.Register<IEDORepositorySearchRepository>(new RepositorySearch());
            _repository = _serLoc.GetService<IEDODocumentRepository>();
            _searchRepository = _serLoc.GetService<IEDORepositorySearchRepository>();

        }

        /// <summary>
        /// Выполняется при выборе модуля в рабочей области
        /// </summary>
        protected override void ContinuesRun()
        {
            // The first activation builds the views and later ones reuse them; the tree, content
            // and details workspaces are then filled.
            if (!isLoaded)
                LoadViews();
            _treeViewSpace.Show(_treeview);
            _contentSpace.Show(_contentView);
            _hisDocSpace.Show(_info);
            _tsms.Refresh();
            // The drafts node is selected on every activation, not only the first.
            _treeview.Presenter.NavigateTo("dirtyDocumentsNode");

        }

        /// <summary>
        /// Загрузка контроллов
        /// </summary>
        protected override void LoadViews()
        {
            // The contragent, exchange, document and search presenters receive the shared
            // ItemLocator; ContentViewPresenter and TreeViewPainter get only the service locator.
            _contentView = new ContentView(new ContentViewPresenter(_serLoc));

            _contentContrAgentsView = new ContentContrAgentsView(new ContentContrAgentsViewPresenter(_serLoc, _itemLoc));
            _docExchange = new TabDocExSpace(new TabDocExSpacePresenter(_serLoc, _itemLoc));
            _docSpace = _workLoc.GetWorkSpace("contentDocumentSpace");
            _documentView = new DocumentView(new DocumentViewPresenter(_serLoc, _itemLoc));
            _hisDocSpace = _workLoc.GetWorkSpace("contentDocumentDetailsSpace");
            _info = new InformationView();
            _contrAgentSearchView = new ContrAgentSearchView(new ContrAgentSearchViewPresenter(_serLoc, _itemLoc));
            _contrAgentSearchSpace = _workLoc.GetWorkSpace("contentContrAgentsSpace");
            _contrAgentResultSpace = _workLoc.GetWorkSpace("contentContrAgentsResultSpace");
            _painter = new TreeViewPainter(_serLoc);
            isLoaded = true;
        }

        /// <summary>
        /// Возвращает имя ресурса панели
        /// </summary>
        /// <returns></returns>
        protected override string GetToolStripName()
        {
            return @"DEMO.Resources.Common.ToolStripXML.toolStripedo.xml";
        }

        /// <summary>
        /// Возвращает имя ресурса menu
        /// </summary>
        /// <returns></returns>
        protected override string GetMenuName()
        {
            return @"DEMO.Resources.Common.MenuXML.menuedo.xml";
        }

        /// <summary>
        /// Возвращает имя ресурса панели навигации
        /// </summary>
        /// <returns></returns>
        private string GetTreeViewName()
        {
            // Unlike the menu and tool strip names this one is private and read only by AfterInit.
            return @"DEMO.Resources.Common.TreeViewXML.edoTreeViewXML.xml";
        }

        /// <summary>
        /// Регистрация TreeViewXml
        /// </summary>
        /// <param name="tv"></param>
        private void ButtonManagerService(TreeViewXml tv)
        {
            // Runs from AfterInit before the ItemLocator exists, so the tree presenter gets only
            // the service locator and the loaded XML.
            _resSer = _serLoc.GetService<IResourceService>();
            //PresenterTreeView -> TreeView
            NavigationTreeViewPresenter presenter = new NavigationTreeViewPresenter(_serLoc, tv);
            // Node selections reported by the presenter are routed to NavigationTreeNodeSelected.
            presenter.NavigationTreeNodeSelected += new EventHandler<EventArgs<TreeNode>>(NavigationTreeNodeSelected);
            _treeview = new NavigationTreeView(presenter);
            //сохнанение рабочего стола
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            _treeViewSpace = _workLoc.GetWorkSpace("treeViewWorkSpace");
            _contentSpace = _workLoc.GetWorkSpace("contentSpace");
        }
        /// <summary>
        /// Изменение справа документаоборачиваемости
        /// </summary>
        /// <param name="list"></param>
        private void DocumentExchangeShow(List<IDocumentExchange> list)
        {
            // Shows the content list, puts the document editor in contentDocumentSpace, and picks
            // the details pane from the list size.
            _contentSpace.Show(_contentView);
            _docSpace.Show(_documentView);
            // For example the input, refinement, renounced and signature folders pass a new empty
            // list, so Count is 0 and InformationView is shown; a non-empty list shows the
            // exchange tab.
            if (list.Count < 1)
                _hisDocSpace.Show(_info);
            else
                _hisDocSpace.Show(_docExchange);

        }
        /// <summary>
        /// Изменение справа проекты документов 
        /// </summary>
        /// <param name="list"></param>
        private void DirtyDocumentShow(List<IDocumentExchange> list)
        {
            // Drafts put the document editor straight into the main content space instead of
            // contentDocumentSpace.
            _contentSpace.Show(_documentView);
        }

        /// <summary>
        /// Изменение справа контрагенты
        /// </summary>
        /// <param name="list"></param>
        private void ContrAgentShow(List<IContrAgent> list)
        {
            // The contragent list goes into the content space and the search form into its own
            // workspace.
            _contentSpace.Show(_contentContrAgentsView);
            _contrAgentSearchSpace.Show(_contrAgentSearchView);
        }

        /// <summary>
        /// Изменение справа избранные контрагенты
        /// </summary>
        /// <param name="list"></param>
        private void FavoritesContrAgentShow(List<IContrAgent> list)
        {
            // A new favorites view and presenter are created on each selection rather than reused.
            _contentSpace.Show(new ContentFavoriteContrAgent(new ContentFavoriteContrAgentPresenter(_serLoc, _itemLoc)));
        }
        
        /// <summary>
        /// Очистка рабочих областей  
        /// </summary>
        private void ClearSpaces()
        {
            // The editor can sit in contentDocumentSpace (exchange folders) or the main content
            // space (drafts), and the search form in either of two spaces, so each is closed only
            // where it is shown. Needs LoadViews to have run, since _docSpace and
            // _contrAgentSearchSpace are set there.
            if (_docSpace.SmartParts.Contains(_documentView))
                _docSpace.Close(_documentView);
            if (_contentSpace.SmartParts.Contains(_documentView))
                _contentSpace.Close(_documentView);
            if (_contentSpace.SmartParts.Contains(_contrAgentSearchView))
                _contentSpace.Close(_contrAgentSearchView);
            if (_contrAgentSearchSpace.SmartParts.Contains(_contrAgentSearchView))
                _contrAgentSearchSpace.Close(_contrAgentSearchView);
        }

        /// <summary>
        /// Событие выбора нода в меню навигации
        /// </summary>
        private void NavigationTreeNodeSelected(object sender, EventArgs<TreeNode> e)
        {
            // The node name is saved first so RefreshDoc can replay this selection later; clearing
            // then starts the switch from empty workspaces.
            _itemLoc.Add(e.Data.Name, "edo:SelectedNode");
            ClearSpaces();
            // A name not listed changes no view, but the repaint, the republished node event and
            // the toolbar refresh below still run.
            switch (e.Data.Name)
            {
                case "contractingPartiesNode":
                    // The parent contragent node redirects navigation to its search child.
                    _treeview.Presenter.NavigateTo("contractingPartiesSearch");
                    break;
                case "contractingPartiesSearch":
                    // Each repository result is copied into a new list before being passed on.
                    ContrAgentShow(new List<IContrAgent>(_searchRepository.GetContractingPartiesSearch()));
                    break;
                case "favoritesCounterparties":
                    FavoritesContrAgentShow(new List<IContrAgent>(_searchRepository.GetSearchAgents()));
                    break;
                case "dirtyDocumentsNode":
                    DirtyDocumentShow(new List<IDocumentExchange>(_repository.GetDirtyDocument()));
                    break;
                case "inputDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>());
                    break;
                case "refinementDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>());
                    break;
                case "renouncedDocumentsNode":
                    DocumentExchangeShow(new List<IDocumentExchange>());
                    break;
                case "signatureDocumentsExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>());
                    break;
                case "dirtyDocumentsExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetInProcessDocument()));
                    break;
                case "finishedDocumentExchangesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetDoneDocument()));
                    break;
                case "deletedDocumentsNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetDeletedDocument()));
                    break;
                case "errorProcessingMessagesNode":
                    DocumentExchangeShow(new List<IDocumentExchange>(_repository.GetErrorDocument()));
                    break;

            }

            // After the views change, the repaint and contragent refresh events go out, then the
            // node event itself is republished and the toolbar is refreshed for the new selection.
            OnRePaint();
            OnRefreshDocument(e);
            _tsms.Refresh();
        }

        private void RefreshDoc()
        {
            // Rebuilds a bare TreeNode carrying only the stored name and calls the selection
            // handler directly, redrawing the current folder without going through the tree;
            // subscribers to the republished node event then get a node with only Name set.
            string nodeName = _itemLoc.GetItem<string>("edo:SelectedNode");
            TreeNode node = new TreeNode();
            node.Name=nodeName;
            NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }

        /// <summary>
        /// Создание документа из справочника
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:Create")]
        public void OnCreate()
        {
            // A Count of zero in the search repository means there are no contragents, and the
            // user only gets a warning.
            if (_searchRepository.Count() > 0)
            {
                // Three modal steps follow in turn: document type, contragent, then the 1110x810
                // editor. Each next step runs only if "edo:Document" in the ItemLocator is
                // non-null once Show returns, which is how the dialogs pass the document along.
                IFormStyle form = new FormStyle("Выбор документа", new Size(650, 370), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                CreateDocumentViewPresenter presenter = new CreateDocumentViewPresenter(_serLoc, _itemLoc);
                CreateDocumentView view = new CreateDocumentView(presenter);
                _showSer = _serLoc.GetService<IShowService>();
                // Запуск окна ввода документа
                _showSer.Show(view, form);
                // Добавление  контрагента
                if (_itemLoc.GetItem<IDocumentExchange>("edo:Document") != null)
                {
                    IFormStyle contrAgentForm = new FormStyle("Выбор контрагента", new Size(570, 200), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                    ContrAgentViewPresenter contrAgentPresenter = new ContrAgentViewPresenter(_serLoc, _itemLoc, "Счет-фактура");
                    ContrAgentView contrAgentView = new ContrAgentView(contrAgentPresenter);
                    _showSer = _serLoc.GetService<IShowService>();
                    // Запуск окна выбора контрагента
                    _showSer.Show(contrAgentView, contrAgentForm);
                    if (_itemLoc.GetItem<IDocumentExchange>("edo:Document") != null)
                    {
                        IFormStyle declarationForm = new FormStyle("Создание документа ", new Size(1110, 810), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                        IDeclarationViewPresenter declarationPresenter = new DeclarationViewPresenter(_serLoc, _itemLoc);
                        DeclarationView declarationView = new DeclarationView(declarationPresenter);
                        _showSer = _serLoc.GetService<IShowService>();
                        // Запуск окна ввода документа
                        _showSer.Show(declarationView, declarationForm);
                        // Only when the editor has left a document under "edo:SelectedDocument"
                        // does the tree move to drafts.
                        if (_itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument") != null)
                            _treeview.Presenter.NavigateTo("dirtyDocumentsNode");
                    }
                }
                // Runs whether or not the steps completed, replaying the last stored node
                // selection.
                RefreshDoc();
            }
            else
                MessageBox.Show("Перед созданием формы необходимо добавить контрагентов!", "Фельдъегерь 3.0",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        /// <summary>
        /// Создание письма из справочника
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:Letter")]
        public void OnLetter()
        {

            // Same flow as OnCreate without the document-type step: contragent choice, then a
            // smaller 800x600 editor.
            if (_searchRepository.Count() > 0)
            {
                IFormStyle form = new FormStyle("Выбор контрагента", new Size(570, 200), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                ContrAgentViewPresenter presenter = new ContrAgentViewPresenter(_serLoc, _itemLoc, "Письмо");
                ContrAgentView view = new ContrAgentView(presenter);
                _showSer = _serLoc.GetService<IShowService>();
                // Запуск окна выбора контрагента
                _showSer.Show(view, form);
                // Добавление  контрагента
                if (_itemLoc.GetItem<IDocumentExchange>("edo:Document") != null)
                {
                    IFormStyle declarationForm = new FormStyle("Создание документа ", new Size(800, 600), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                    IDeclarationViewPresenter declarationPresenter = new DeclarationViewPresenter(_serLoc, _itemLoc);
                    DeclarationView declarationView = new DeclarationView(declarationPresenter);
                    _showSer = _serLoc.GetService<IShowService>();
                    // Запуск окна ввода документа
                    _showSer.Show(declarationView, declarationForm);
                    if (_itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument") != null)
                        _treeview.Presenter.NavigateTo("dirtyDocumentsNode");
                }
                RefreshDoc();
            }
            else
                MessageBox.Show("Перед созданием формы необходимо добавить контрагентов!", "Фельдъегерь 3.0",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        /// <summary>
        /// Создание документа путем имортирования из файла
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:Import")]
        public void OnImport()
        {
            // The contragent choice is followed by ImportFakeView opened with ShowDialog rather
            // than through the show service.
            if (_searchRepository.Count() > 0)
            {
                IFormStyle form = new FormStyle("Выбор контрагента", new Size(570, 200), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                ContrAgentViewPresenter presenter = new ContrAgentViewPresenter(_serLoc, _itemLoc, "Счет-фактура");
                ContrAgentView view = new ContrAgentView(presenter);
                _showSer = _serLoc.GetService<IShowService>();
                // Запуск окна выбора контрагента
                _showSer.Show(view, form);
                // Добавление документа
                if (_itemLoc.GetItem<IDocumentExchange>("edo:Document") != null)
                {
                    ImportFakeViewPresenter importPresenter = new ImportFakeViewPresenter(_serLoc, _itemLoc);
                    ImportFakeView importView = new ImportFakeView(importPresenter, _itemLoc);
                    importView.ShowDialog();
                    if (_itemLoc.GetItem<IDocumentExchange>("edo:Document") != null)
                    {
                        // The imported document is added to the repository, removed from
                        // "edo:Document" and stored under "edo:SelectedDocument", where
                        // OnDocExchange and the other handlers read the selection.
                        IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:Document");
                        _repository = _serLoc.GetService<IEDODocumentRepository>();
                        _repository.Add(doc);
                        _itemLoc.Remove("edo:Document");
                        _itemLoc.Add(doc,"edo:SelectedDocument");
                        if (_itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument") != null)
                            _treeview.Presenter.NavigateTo("dirtyDocumentsNode");
                    }
                }
                RefreshDoc();
            }
            else
                MessageBox.Show("Перед созданием формы необходимо добавить контрагентов!", "Фельдъегерь 3.0",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        /// <summary>
        /// Отправка документа/письма
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:DocExchange")]
        public void OnDocExchange()
        {
            // After a Yes, the selected document is wrapped in a one-item list for SendActivity,
            // the activity runs, and it is then passed to the report dialog.
            DialogResult dr = MessageBox.Show("Начать документооборот для выбранных документов?", "Фельдъегерь 3.0",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                IActivity activity = new SendActivity(new List<IDocumentExchange>() { _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument") }, _serLoc);
                activity.Run();
                IEnumerable<IActivity> stateStory = new List<IActivity>() { activity };
                IReportPresenter presenter = new ReportViewPresenter(_serLoc, stateStory);
                new ReportView(presenter) { Text = "Подготовка к отправке документа" }.ShowDialog();
                _tsms.Refresh();
                // Afterwards the tree moves to the in-process folder.
                _treeview.Presenter.NavigateTo("dirtyDocumentsExchangesNode");
            }
        }

        /// <summary>
        /// Запуск миниутилиты отправка и принятия документов
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:ExchangeMail")]
        public void OnExchangeMail()
        {
            // The selection is captured before the activities run, so its State afterwards picks
            // the folder: "Завершен" opens finished exchanges, any other state or no selection
            // opens in-process ones.
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
            // Both activities get the in-process list, each from its own GetInProcessDocument
            // call, before either runs; receive is listed first in the report.
            _sendAct = new SendActivity(_repository.GetInProcessDocument(), _serLoc);
            _receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
            _sendAct.Run();
            _receiveAct.Run();
                 
            IEnumerable<IActivity> stateStory = new List<IActivity>() {_receiveAct, _sendAct};
            IReportPresenter presenter = new ReportViewPresenter(_serLoc, stateStory);
            new ReportView(presenter) { Text = "Обмен почтой" }.ShowDialog();
            _tsms.Refresh();
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("finishedDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("dirtyDocumentsExchangesNode");

            // With interface-typed operands == compares references, so the event is published only
            // when the same document object is still selected after navigation.
            if (doc != null && doc == _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));

        }

        /// <summary>
        /// Запуск миниутилиты прием документов/писем
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:ReceiveMail")]
        public void OnReceiveMail()
        {
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
            // Receive-only variant of OnExchangeMail, with the same folder choice and event.
            _receiveAct = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
            _receiveAct.Run();
            IEnumerable<IActivity> stateStory = new List<IActivity>() { _receiveAct };
            IReportPresenter presenter = new ReportViewPresenter(_serLoc, stateStory);
            new ReportView(presenter) { Text = "Обмен почтой" }.ShowDialog();
            _tsms.Refresh();
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("finishedDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("dirtyDocumentsExchangesNode");

            if (doc != null && doc == _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));
        }

        /// <summary>
        /// Запуск миниутилиты отправка документов/писем
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:SendMail")]
        public void OnSendMail()
        {
            IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
            // Send-only variant of OnExchangeMail, with the same folder choice and event.
            _sendAct = new SendActivity(_repository.GetInProcessDocument(), _serLoc);
            _sendAct.Run();
            IEnumerable<IActivity> stateStory = new List<IActivity>() { _sendAct };
            IReportPresenter presenter = new ReportViewPresenter(_serLoc, stateStory);
            new ReportView(presenter) { Text = "Обмен почтой" }.ShowDialog();
            _tsms.Refresh();
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("finishedDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("dirtyDocumentsExchangesNode");

            if (doc != null && doc == _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument"))
                _eventAgregator.Publication(this, new SelectedChangedDocEventArgs(doc));
        }

        /// <summary>
        /// Удаление документа
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:Delete")]
        public void OnDelete()
        {

            // Deletion has two stages: the first marks the document "Удален" and shows the deleted
            // folder, and deleting it again removes it from the repository.
            DialogResult dr = MessageBox.Show("Хотите удалить выбранные документы?", "Фельдъегерь 3.0",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {

                IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
                // The else binds to the inner if, so with no selection only RefreshDoc runs.
                if (doc != null)
                    if (doc.State == "Удален")
                        _repository.Remove(doc);
                     else
                    {
                        doc.State = "Удален";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("deletedDocumentsNode");
                    }
                RefreshDoc();
            }

        }

        /// <summary>
        /// Возвращение документа
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:Restore")]
        public void OnRestore()
        {

            // Mirrors OnDelete, with "Черновик" and the drafts folder in place of the deleted
            // state.
            DialogResult dr = MessageBox.Show("Хотите восстановить выбранные документы?", "Фельдъегерь 3.0",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {

                IDocumentExchange doc = _itemLoc.GetItem<IDocumentExchange>("edo:SelectedDocument");
                // A document already in state "Черновик" is passed to the repository's Add. Any
                // other state is set to "Черновик" and the drafts folder opens. With nothing
                // selected, only RefreshDoc runs.
                if(doc != null && doc.State=="Черновик")
                    _repository.Add(doc);
                else if (doc != null)
                {
                    doc.State = "Черновик";
                    _tsms.Refresh();
                    _treeview.Presenter.NavigateTo("dirtyDocumentsNode");
                }
                RefreshDoc();
            }
        }

        /// <summary>
        /// Поиск контрагентов
        /// </summary>
        [DEMO.Utility.CommandHandler("edo:SearchAgent")]
        public void OnSearchAgent()        
        {
            // Uses tree navigation to the search node rather than calling ContrAgentShow directly.
            _treeview.Presenter.NavigateTo("contractingPartiesSearch");
        }


        /// <summary>
        /// Обновление данных в документе
        /// </summary>
        /// <param name="e"></param>
        private void OnRefreshDocument(EventArgs<TreeNode> e)
        {
            // Republishes the selection args through the event aggregator, typed as
            // EventArgs<TreeNode>.
            _eventAgregator.Publication<EventArgs<TreeNode>>(this, e);
        }
       
        /// <summary>
        /// Обновление элементов панели
        /// </summary>
        private void OnRePaint()
        {
            // Publishes the repaint event before the contragent refresh, both without payload.
            _eventAgregator.Publication(this, new RepaintEventArgs());
            _eventAgregator.Publication(this, new ContrAgentsRefresh());
        }
    }
}
