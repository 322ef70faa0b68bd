/*
 * Drives the FSS tab. It builds the navigation tree from an embedded XML resource, registers the
 * exchange repositories, and shows the tree, the exchange list, the document view and a details
 * area in named workspaces. A tree selection stores the node name, picks the repository query for
 * that folder, shows either the info panel or the exchange tabs, republishes the event and
 * refreshes the tool strip. Command handlers act on the selected exchange, show each run's log in
 * a modal report, then move the tree to a folder matching the new state. ContinuesRun relies on
 * AfterInit having set the services.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CompositeUI;
using DEMO.FSS.Activity;
using DEMO.FSS.Common;
using DEMO.FSS.Events;
using DEMO.FSS.Repository;
using DEMO.FSS.Services;
using DEMO.FSS.View;
using DEMO.Infrastructure.Module;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FSS
{
    /// <summary>
    /// Модуль вкладки ФСС (расчет Форма-4): дерево папок обменов, меню и панель инструментов,
    /// команды "fss:*". Выбранная папка и выбранный обмен хранятся в ItemLocator под ключами
    /// "fss:SelectedNode" и "fss:SelectedDocument".
    /// </summary>
    public class FSSModule : AbstractModuleClass
    {
        #region Fields
        private IServiceLocator _serLoc;
        private IWorkSpaceLocator _workLoc;

        //пространства документа
        private IWorkspace _treeViewSpace;
        private IWorkspace _contentSpace;
        private IWorkspace _docSpace;
        private IWorkspace _hisDocSpace;

        //Сервисы
        private ToolStripManagerService _tsms;
        /// <summary>
        /// Shared tab state; the same instance goes to the tool strip service and the document
        /// presenter, so each reads the values this class stores.
        /// </summary>
        private ItemLocator _itemLoc;
        private ICommandLocator _comLoc;
        private IFSSDocumentRepository _repository;
        private IShowService _showSer;

        //UserControl'ы
        private InformationView _info;
        private TabDocExSpace _docExchange;
        private ContentView _contentView;
        private DocumentView _documentView;
        private NavigationTreeView _treeview;
        private TreeViewPainter _painter;
        /// <summary>
        /// Set by LoadViews; stops each later run from rebuilding the views and their presenters.
        /// </summary>
        private bool isLoaded;
        #endregion

        public FSSModule(IServiceLocator serLoc)
            : base(serLoc)
        {
            // Only names are set here; the workspaces, services and repositories are looked up in
            // AfterInit.
            _serLoc = serLoc;
            //имена для обращеия к табу: меню, стрипу, дереву и рабочей области
            menuName = "menuFSS";
            toolStripName = "toolStripFSS";
            treeViewName = "treeViewFSS";
            contentViewName = "contentFSS";
            isLoaded = false;
        }

        //метод вызывается после того как отработает конструктор
        protected override void AfterInit()
        {
            // The tree presenter gets the nodes read from the tree XML resource, and its selection
            // event is routed to NavigationTreeNodeSelected.
            NavigationTreeViewPresenter preTree = new NavigationTreeViewPresenter(_serLoc, LoadMenu<TreeViewXml>(GetTreeViewName()));
            preTree.NavigationTreeNodeSelected += NavigationTreeNodeSelected;
            _treeview = new NavigationTreeView(preTree);
            _workLoc = _serLoc.GetService<IWorkSpaceLocator>();
            _treeViewSpace = _workLoc.GetWorkSpace("treeViewWorkSpace");
            _contentSpace = _workLoc.GetWorkSpace("contentSpace");

            // The item locator is created before the tool strip service, which takes it in its
            // constructor.
            _itemLoc = new ItemLocator();
            _comLoc = _serLoc.GetService<ICommandLocator>();
            _tsms = new ToolStripManagerService(_itemLoc, _comLoc, _serLoc);
            _tsms.Register();

            // The presenters look the repositories up, so they are registered before LoadViews.
            _serLoc.Register<IFSSDocumentRepository>(new docRepository());
            _serLoc.Register<IFSSDocumentPackRepository>(new RepositoryPack());
            // The repository is read back through the service locator, so this field holds
            // whatever is registered under the interface.
            _repository = _serLoc.GetService<IFSSDocumentRepository>();
            _showSer = _serLoc.GetService<IShowService>();
        }

        //метод вызывается после Run() каждый раз
        protected override void ContinuesRun()
        {
            // LoadViews assigns _docSpace, _hisDocSpace and the views, so it must run before the
            // Show calls below, or those would be null.
            if (!isLoaded)
                LoadViews();

            _treeViewSpace.Show(_treeview);
            _contentSpace.Show(_contentView);
            _docSpace.Show(_documentView);
            _hisDocSpace.Show(_info);
            _tsms.Refresh();
            // Every run reopens the tab on the drafts folder.
            _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
        }

        protected override void LoadViews()
        {
            _contentView = new ContentView(new ContentViewPresenter(_serLoc));
            // The two document workspaces are resolved here rather than in AfterInit; nothing uses
            // them before this method.
            _docSpace = _workLoc.GetWorkSpace("contentDocumentSpace");
            _hisDocSpace = _workLoc.GetWorkSpace("contentDocumentDetailsSpace");
            _documentView = new DocumentView(new DocumentViewPresenter(_serLoc, _itemLoc));
            _docExchange = new TabDocExSpace(new TabDocExSpacePresenter(_serLoc));
            _info = new InformationView();
            _painter = new TreeViewPainter(_serLoc);
            isLoaded = true;
        }

        protected override string GetMenuName()
        {
            return "DEMO.Resources.Common.MenuXML.menufss.xml";
        }

        protected override string GetToolStripName()
        {
            return "DEMO.Resources.Common.ToolStripXML.toolStripfss.xml";
        }

        private string GetTreeViewName()
        {
            return "DEMO.Resources.Common.TreeViewXML.fssTreeViewXML.xml";
        }

        #region Обработчики
        private void DocumentExchangeShow(IEnumerable<IDocumentExchange> list)
        {
            _contentSpace.Show(_contentView);
            // The sequence is copied once only to count it. An empty folder shows the info panel
            // in the details area, and a non-empty one shows the exchange tabs. A null list makes
            // the List constructor throw.
            if (new List<IDocumentExchange>(list).Count < 1)
                _hisDocSpace.Show(_info);
            else
                _hisDocSpace.Show(_docExchange);
        }

        /// <summary>
        /// Re-publishing the node makes DocumentViewPresenter fill the list; the list's selection
        /// sets "fss:SelectedDocument" before the tool strip is refreshed.
        /// </summary>
        private void NavigationTreeNodeSelected(object sender, EventArgs<TreeNode> e)
        {
            // The node name is stored first, so RefreshDoc can replay the same folder later.
            _itemLoc.Add(e.Data.Name, "fss:SelectedNode");
            // A node name outside these cases changes no view, but the repaint, republish and
            // refresh below still run.
            switch (e.Data.Name)
            {
                case "dirtyDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetDirtyDocument());
                    break;
                case "signedDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetSignatureDocument());
                    break;
                case "processingDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetInProcessDocument());
                    break;
                case "doneDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetDoneDocument());
                    break;
                case "deletedDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetDeletedDocument());
                    break;
                case "errorDocumentExchangesNode":
                    DocumentExchangeShow(_repository.GetErrorDocument());
                    break;
            }
            // The tool strip refresh must come after the republish; done earlier, it would see the
            // previous selection.
            _eventAgregator.Publication(this, new RepaintEventArgs());
            _eventAgregator.Publication(this, e);
            _tsms.Refresh();
        }
        #endregion

        #region методы-команды
        private void RefreshDoc()
        {
            // Only Name is set, because that is all the handler reads; replaying it queries the
            // repository again for the stored folder.
            TreeNode node = new TreeNode();
            node.Name = _itemLoc.GetItem<string>("fss:SelectedNode");
            NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }

        private void ShowReport(string caption, IEnumerable<IActivity> activities)
        {
            // The dialog is disposed once ShowDialog returns; the refresh follows, so buttons
            // reflect states the activities changed.
            using (ReportView report = new ReportView(new ReportViewPresenter(_serLoc, activities)))
            {
                report.Text = caption;
                report.ShowDialog();
            }
            _tsms.Refresh();
        }

        private IDocumentExchange SelectedDocument()
        {
            // Returns what the document list last stored; OnCreateDoc and the mail and delete
            // handlers treat null as no selection.
            return _itemLoc.GetItem<IDocumentExchange>("fss:SelectedDocument");
        }

        /// <summary>
        /// The calculation first: "Сохранить" stores a draft (DeclarationViewPresenter), "Далее"
        /// goes on to the wizard, whose sign step makes the exchange as a draft, signed, or in
        /// processing; here the exchange is then signed, or signed and sent, by that state.
        /// </summary>
        [CommandHandler("fss:CreateDoc")]
        public void OnCreateDoc()
        {
            // Clearing the key means a non-null value after the dialogs can only have been stored
            // while they were open.
            _itemLoc.Remove("fss:SelectedDocument");
            DeclarationView declaration = new DeclarationView(new DeclarationViewPresenter(_serLoc, _itemLoc));
            _showSer.Show(declaration, new FormStyle("Расчет Форма-4 ФСС РФ", new Size(820, 600),
                FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent));
            // Next is read after Show returns; when it is false the wizard is skipped and only the
            // selection check below runs.
            if (declaration.Next)
            {
                IFormStyle fs = new FormStyle("Мастер создания документооборота ФСС", new Size(820, 510),
                    FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
                CreateMaster createMaster = new CreateMaster(new CreateFSSexchangePresenter(_serLoc));
                // The sign step goes into the wizard's content space before the wizard is shown.
                createMaster.contentSpace.Show(new CreateStepSign(new CreateStepSignPresenter(_serLoc, _itemLoc)));
                _showSer.Show(createMaster, fs);
            }
            IDocumentExchange doc = SelectedDocument();
            if (doc != null)
            {
                // A draft only moves the tree to drafts. Any other state is signed, and
                // "Отправлен/Принят" adds a send; with two activities the caption is "Обмен
                // почтой", otherwise "Подпись документов".
                string state = doc.State;
                if (state == "Черновик")
                    _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
                else
                {
                    List<IDocumentExchange> list = new List<IDocumentExchange> { doc };
                    List<IActivity> act = new List<IActivity> { new SignedActivity(list, _serLoc) };
                    if (state == "Отправлен/Принят")
                        act.Add(new SendActivity(list, _serLoc));
                    foreach (IActivity activity in act)
                        activity.Run();
                    ShowReport(act.Count > 1 ? "Обмен почтой" : "Подпись документов", act);
                    // doc.State is read again after the activities ran: "Подписан" opens the
                    // signed folder, and anything else the processing folder.
                    _treeview.Presenter.NavigateTo(doc.State == "Подписан" ? "signedDocumentExchangesNode" : "processingDocumentExchangesNode");
                }
            }
            // Runs on every path, including when the dialogs produced nothing, and replays
            // whatever folder is stored.
            RefreshDoc();
        }

        [CommandHandler("fss:Signature")]
        public void OnSignature()
        {
            // Only the selected exchange is wrapped; with no selection the list holds a single
            // null entry.
            IActivity sgn = new SignedActivity(new List<IDocumentExchange> { SelectedDocument() }, _serLoc);
            sgn.Run();
            ShowReport("Подпись документов", new[] { sgn });
            _treeview.Presenter.NavigateTo("signedDocumentExchangesNode");
        }

        [CommandHandler("fss:SignatureAll")]
        public void OnSignatureAll()
        {
            // Every exchange from the drafts query is signed at once, whatever is selected.
            IActivity sgn = new SignedActivity(_repository.GetDirtyDocument(), _serLoc);
            sgn.Run();
            ShowReport("Подпись документов", new[] { sgn });
            _treeview.Presenter.NavigateTo("signedDocumentExchangesNode");
        }

        /// <summary>
        /// With a signed exchange selected, all signed exchanges are sent (they start processing);
        /// otherwise the waiting messages of all exchanges in processing.
        /// </summary>
        [CommandHandler("fss:SendMail")]
        public void OnSendMail()
        {
            IDocumentExchange doc = SelectedDocument();
            // When the selection is "Подписан", all signed exchanges are passed; when it is a
            // draft, any other state or nothing, the in-processing list is passed.
            IActivity send = new SendActivity(doc != null && doc.State == "Подписан"
                ? _repository.GetSignatureDocument() : _repository.GetInProcessDocument(), _serLoc);
            send.Run();
            ShowReport("Отправка почты", new[] { send });
            NavigateAfterMail(doc);
        }

        [CommandHandler("fss:ReceiveMail")]
        public void OnReceiveMail()
        {
            IDocumentExchange doc = SelectedDocument();
            // Receive always works on the in-processing exchanges; the selection only decides
            // which folder is shown afterwards.
            IActivity receive = new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc);
            receive.Run();
            ShowReport("Прием почты", new[] { receive });
            NavigateAfterMail(doc);
        }

        [CommandHandler("fss:ExchangeMail")]
        public void OnExchangeMail()
        {
            IDocumentExchange doc = SelectedDocument();
            List<IActivity> act = new List<IActivity>();
            if (doc != null && doc.State == "Подписан")
                act.Add(new SendActivity(_repository.GetSignatureDocument(), _serLoc));
            else
            {
                // Both queries are made as the activities are built, before either runs; the send
                // then runs before the receive, in list order.
                act.Add(new SendActivity(_repository.GetInProcessDocument(), _serLoc));
                act.Add(new ReceiveActivity(_repository.GetInProcessDocument(), _serLoc));
            }
            foreach (IActivity activity in act)
                activity.Run();
            ShowReport("Обмен почтой", act);
            NavigateAfterMail(doc);
        }

        /// <summary>
        /// Uses the state after the activities ran: "Завершен" opens the done folder, and anything
        /// else, including no selection, opens the processing folder.
        /// </summary>
        private void NavigateAfterMail(IDocumentExchange doc)
        {
            if (doc != null && doc.State == "Завершен")
                _treeview.Presenter.NavigateTo("doneDocumentExchangesNode");
            else
                _treeview.Presenter.NavigateTo("processingDocumentExchangesNode");
        }

        [CommandHandler("fss:ImportFSS")]
        public void OnImportFSS()
        {
            NotAvailable();
        }

        [CommandHandler("fss:Processing")]
        public void OnProcessing()
        {
            NotAvailable();
        }

        [CommandHandler("fss:ReceiveMailForAllConnect")]
        public void OnReceiveMailForAllConnect()
        {
            NotAvailable();
        }

        private void NotAvailable()
        {
            MessageBox.Show("Недоступно в демо версии", "ФСС", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Two stages: the first delete moves the exchange to "Удален", deleting a deleted exchange
        /// removes it from the repository.
        /// </summary>
        [CommandHandler("fss:Delete")]
        public void OnDelete()
        {
            if (MessageBox.Show("Хотите удалить выбранные документы?", "ФСС",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IDocumentExchange doc = SelectedDocument();
                if (doc != null)
                {
                    // Removing leaves the tree where it is, and RefreshDoc then queries the stored
                    // folder again, so the removed exchange drops out of the list.
                    if (doc.State == "Удален")
                        _repository.Remove(doc);
                    else
                    {
                        doc.State = "Удален";
                        _tsms.Refresh();
                        _treeview.Presenter.NavigateTo("deletedDocumentExchangesNode");
                    }
                }
                // Runs when nothing is selected as well, refreshing the current folder.
                RefreshDoc();
            }
        }

        [CommandHandler("fss:Restore")]
        public void OnRestore()
        {
            if (MessageBox.Show("Хотите восстановить выбранные документы?", "ФСС",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IDocumentExchange doc = SelectedDocument();
                if (doc != null)
                {
                    // Any selected exchange goes back to "Черновик", whatever its state, not only
                    // a deleted one.
                    doc.State = "Черновик";
                    _tsms.Refresh();
                    _treeview.Presenter.NavigateTo("dirtyDocumentExchangesNode");
                }
                RefreshDoc();
            }
        }
        #endregion
    }
}
