/*
 * Drives the EDO module through a real shell window. Each test builds its own MainForm, selects
 * and shows the EDO tab, clicks menu items, and answers the modal dialogs they open with answers
 * queued through Dialogs before the click. Results are checked through the module's services: the
 * document repository, the workspaces and the navigation tree. The last tests run activities and
 * repositories directly, without the window.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompositeUI;
using DEMO.EDO;
using DEMO.EDO.Activity;
using DEMO.EDO.Common;
using DEMO.EDO.Constans;
using DEMO.EDO.DataCreator;
using DEMO.EDO.Repository;
using DEMO.EDO.View;
using DEMO.EDO.Views;
using DEMO.Infrastructure.Module;
using DEMO.Shell;
using DEMO.Utility;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The jobs of the EDO tab, run from its menu and tree in the shell, then the rules they rest on.</summary>
    public class EDOTests : System.IDisposable
    {
        /// <summary>
        /// xUnit creates one class instance per test, so each test gets its own shell, with its own
        /// modules, services and repositories.
        /// </summary>
        private readonly MainForm _shell = new MainForm();
        private readonly EDOModule _module;

        public EDOTests()
        {
            _module = _shell.Modules.OfType<EDOModule>().Single();
            // EDO is added first and the constructor already ran ShowModule for the selected page,
            // so this index is 0 and raises no change. With another tab order it would move the
            // body onto the EDO page and run the module.
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
            // The grids fill their rows only on a shown form.
            _shell.Show();
        }

        public void Dispose()
        {
            // Disposing the shell closes its window. Timers queued by this test are stopped by the
            // ResetDialogs attribute before the next test starts.
            _shell.Dispose();
        }

        private DeckWorkspace Space(string name)
        {
            // The module's locator is built over the shell's shared locator, which is where the
            // workspaces are registered.
            return (DeckWorkspace)_module.Services.GetService<IWorkSpaceLocator>().GetWorkSpace(name);
        }

        private IEDODocumentRepository Repository
        {
            get { return _module.Services.GetService<IEDODocumentRepository>(); }
        }

        private NavigationTreeView Tree
        {
            // The tree workspace shows the navigation tree of the module in front, so this cast
            // holds only while EDO is the selected tab.
            get { return (NavigationTreeView)Space("treeViewWorkSpace").ActiveSmartPart; }
        }

        private string SelectedNode
        {
            // Reads the inner TreeView, taken as the first child of the tree control; if no node
            // is selected, SelectedNode is null and the access throws.
            get { return ((TreeView)Tree.Controls[0]).SelectedNode.Name; }
        }

        private void Click(string command)
        {
            // Commands are clicked through the menu, searched by item name at any depth; the tool
            // strip is read only for the Enabled checks.
            Dialogs.Item(_module.Menu, command).PerformClick();
        }

        private bool Enabled(string command)
        {
            return Dialogs.Item(_module.ToolStrip, command).Enabled;
        }

        /// <summary>Answers the next dialogs in turn: a button text is clicked, an action is run.</summary>
        private static void Answer(params object[] steps)
        {
            // An empty list queues nothing, which ends the chain.
            if (steps.Length > 0)
                Dialogs.OnNextDialog(f =>
                {
                    // The rest of the chain is queued before this answer acts, because clicking a
                    // button that opens another modal dialog blocks until that dialog closes. For
                    // example, Answer("OK", "Сохранить") starts watching for the second dialog and
                    // then clicks OK on the first; the second dialog then gets Сохранить.
                    Answer(steps.Skip(1).ToArray());
                    // A string step is a button caption to click. Any other step must be an
                    // Action<Form>, or the cast throws.
                    if (steps[0] is string)
                        Dialogs.Click(f, (string)steps[0]);
                    else
                        ((System.Action<Form>)steps[0])(f);
                });
        }

        private static void ClickCell(DataGridView grid, int row)
        {
            // Invokes the grid's protected OnCellClick by reflection, which raises CellClick as a
            // user click on column 1 of that row would.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        private ContrAgentSearchView Search(string text)
        {
            // The search view appears in contentContrAgentsSpace, while contentSpace shows the
            // partners view (checked in the next test).
            Click("edo:SearchAgent");
            ContrAgentSearchView search = (ContrAgentSearchView)Space("contentContrAgentsSpace").ActiveSmartPart;
            search.searchText.Text = text;
            Dialogs.Click(search, "Найти");
            return search;
        }

        private IDocumentExchange Letter()
        {
            // A partner must be added first: the Create test shows that, without one, the command
            // stops at a message box.
            Dialogs.Click(Search(""), "Добавить");
            // OK answers the first dialog, and Сохранить saves the letter in the editor that
            // follows.
            Answer("OK", "Сохранить");
            Click("edo:Letter");
            // The letter was just added, so it is the last document in the repository.
            return Repository.GetAll().Last();
        }

        [Fact]
        public void PartnersAreFoundInTheCatalogueAndAdded()
        {
            // The search ignores case: "уРал" finds exactly one catalogue entry.
            ContrAgentSearchView search = Search("уРал");

            Assert.IsType<ContentContrAgentsView>(Space("contentSpace").ActiveSmartPart);
            Assert.Equal("АО \"Уральские станки\"", ((IContrAgent)search.grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).Name);
            Dialogs.Click(search, "Добавить");
            Dialogs.Click(search, "Добавить");   // a partner already added is not added again
            // The added partners appear in the result workspace, and a single row shows that the
            // second Добавить was skipped.
            Assert.Single(((ContentFavoriteContrAgent)Space("contentContrAgentsResultSpace").ActiveSmartPart).grid.Rows);

            // Selecting the favourites node puts the favourites view into contentSpace.
            Tree.Presenter.NavigateTo("favoritesCounterparties");
            ContentFavoriteContrAgent favorites = (ContentFavoriteContrAgent)Space("contentSpace").ActiveSmartPart;
            Assert.Equal("6658000029", ((IContrAgent)favorites.grid.Rows[0].DataBoundItem).INN);
            // The search repository's Count reports added partners, not search results, so it also
            // gives 1.
            Assert.Equal(1, _module.Services.GetService<IEDORepositorySearchRepository>().Count());
        }

        [Fact]
        public void CreateAsksForAPartnerFirstThenMakesADraftOfTheChosenKind()
        {
            List<string> dialogs = new List<string>();
            // With no partner added, Create opens only one message box, answered with OK, and the
            // repository stays empty.
            Dialogs.OnNextDialog(f => { dialogs.Add(f.GetType().Name); Dialogs.Click(f, "OK"); });
            Click("edo:Create");
            Assert.Equal(new[] { "MessageBoxForm" }, dialogs);
            Assert.Empty(Repository.GetAll());

            Dialogs.Click(Search("Север"), "Добавить");
            bool sections = false, addFiles = true;
            // Two dialogs are accepted with OK. The third is the declaration editor: its section
            // panel and file button are read, and then it is saved.
            Answer("OK", "OK", (System.Action<Form>)(f =>
            {
                // The editor view is the form's first control.
                DeclarationView editor = (DeclarationView)f.Controls[0];
                sections = editor.panelRazdelov.Visible;
                addFiles = editor.AddFiles.Visible;
                Dialogs.Click(f, "Сохранить");
            }));
            Click("edo:Create");

            // The drafts hold exactly this one document, and its pack entry is named after the
            // chosen partner.
            IDocumentExchange doc = Repository.GetDirtyDocument().Single();
            Assert.Equal(new object[] { "Счет-фактура", Knd.СФ, "Непроверен", "ООО \"Северный ветер\"" },
                new object[] { doc.DocType, doc.Knd, doc.SignedType, doc.DocumentPack.Single().Name });
            Assert.True(sections && !addFiles);
            // After saving, the drafts list in contentSpace shows the new document in its first
            // row.
            Assert.Same(doc, ((DocumentView)Space("contentSpace").ActiveSmartPart).grid.Rows[0].DataBoundItem);
            // The node caption carries the folder count, which is one draft here.
            Assert.Equal("Черновики (1)", Tree.Presenter.FindNode("dirtyDocumentsNode").Text);
        }

        [Fact]
        public void LetterMakesADraftLetterAndCancelLeavesTheFolder()
        {
            bool sections = true;
            // A letter opens the same editor as Create but with the section panel hidden, which is
            // read here before saving.
            Answer("OK", (System.Action<Form>)(f =>
            {
                sections = ((DeclarationView)f.Controls[0]).panelRazdelov.Visible;
                Dialogs.Click(f, "Сохранить");
            }));
            Dialogs.Click(Search(""), "Добавить");
            Click("edo:Letter");
            IDocumentExchange letter = Repository.GetDirtyDocument().Single();
            // Making a letter moves the tree to the drafts node.
            Assert.Equal(new object[] { "Письмо", Knd.Письмо, "dirtyDocumentsNode" }, new object[] { letter.DocType, letter.Knd, SelectedNode });
            Assert.False(sections);

            // A cancelled editor adds nothing and does not open the drafts over the folder shown.
            Tree.Presenter.NavigateTo("deletedDocumentsNode");
            Answer("OK", "Отмена");
            Click("edo:Letter");
            Assert.Single(Repository.GetAll());
            Assert.Equal("deletedDocumentsNode", SelectedNode);
        }

        [Fact]
        public void ImportCancelledLeavesNoDocumentAndImportedIsADraft()
        {
            Dialogs.Click(Search(""), "Добавить");
            Answer("OK", "Отмена");
            // Cancelling the import's second dialog stores nothing.
            Click("edo:Import");
            Assert.Empty(Repository.GetAll());

            Answer("OK", "OK");
            Click("edo:Import");
            // A confirmed import makes a Счет-фактура draft.
            Assert.Equal("Счет-фактура", Repository.GetDirtyDocument().Single().DocType);

            // A click on the column header, as the grid raises it (row -1), chooses nothing.
            ImportFakeViewPresenter import = new ImportFakeViewPresenter(_module.Services, new DEMO.EDO.Services.ItemLocator());
            // The presenter and view are built by hand with a new item locator, outside the shell,
            // so GetDocType can be called with a header event.
            using (ImportFakeView view = new ImportFakeView(import, null))
            {
                import.GetDocType(view.grid, new DataGridViewCellEventArgs(0, -1));
                Assert.Equal("Счет-фактура", view.txt.Text);
            }
        }

        [Fact]
        public void ADialogClosedByItsBoxLeavesNoDraftAndTheNextCommandStartsFresh()
        {
            // Closing the form directly acts like its close box. Each command below must treat
            // this as a cancel.
            System.Action<Form> box = f => f.Close();
            Dialogs.Click(Search(""), "Добавить");
            Answer("OK", box);
            Click("edo:Import");
            Answer("OK", box);
            Click("edo:Create");
            // Create shows two dialogs before the editor, so here the box closes the editor.
            Answer("OK", "OK", box);
            Click("edo:Create");
            Answer("OK", box);
            Click("edo:Letter");
            // None of the four closed dialogs left a document behind.
            Assert.Empty(Repository.GetAll());

            Answer("OK", "Сохранить");
            Click("edo:Letter");
            Assert.Equal("Письмо", Repository.GetAll().Single().DocType);
            // Yes confirms the delete. A first delete marks the letter as deleted and keeps it
            // (see the Delete test).
            Answer("Yes");
            Click("edo:Delete");   // the letter, now deleted, stays selected in its folder
            Answer("OK", box);
            Click("edo:Letter");
            // The cancelled letter command leaves the tree on the deleted folder.
            Assert.Equal("deletedDocumentsNode", SelectedNode);
            Answer("OK", "OK");
            Click("edo:Import");
            // The import after all the closed dialogs still adds its draft, next to the deleted
            // letter.
            Assert.Equal(new[] { "Письмо", "Счет-фактура" }, Repository.GetAll().Select(d => d.DocType));
        }

        [Fact]
        public void ExchangeAndMailRunsTakeADraftToFinished()
        {
            IDocumentExchange doc = Letter();
            List<string> reports = new List<string>();
            // The exchange first asks a Yes/No question and then opens a report. The report's
            // answer is queued inside the first answer, so it starts watching only once the Yes
            // dialog is handled.
            Dialogs.OnNextDialog(f => { Dialogs.OnNextDialog(g => { reports.Add(g.Text); Dialogs.Click(g, "Закрыть"); }); Dialogs.Click(f, "Yes"); });
            Click("edo:DocExchange");
            // The letter is now in process, and the tree follows it to the in-process folder.
            Assert.Equal(new object[] { StateNames.InProcess, "dirtyDocumentsExchangesNode" }, new object[] { doc.State, SelectedNode });

            // Each mail command opens one report window titled Обмен почтой, which is closed here.
            foreach (string command in new[] { "edo:SendMail", "edo:ReceiveMail", "edo:ExchangeMail" })
            {
                Dialogs.OnNextDialog(g => { reports.Add(g.Text); Dialogs.Click(g, "Закрыть"); });
                Click(command);
            }

            Assert.Equal(new[] { "Подготовка к отправке документа", "Обмен почтой", "Обмен почтой", "Обмен почтой" }, reports);
            // The three messages go sent, received, sent, the order the activity test checks step
            // by step.
            Assert.Equal(new[] { "Отправлено", "Получено", "Отправлено" }, doc.DocumentTransactions.Select(t => t.state));
            // After the last send the document is Send and moves to the finished folder.
            Assert.Equal(new object[] { StateNames.Send, "finishedDocumentExchangesNode" }, new object[] { doc.State, SelectedNode });
            Assert.Equal("Завершенные (1)", Tree.Presenter.FindNode("finishedDocumentExchangesNode").Text);
        }

        [Fact]
        public void DeleteMarksThenRemovesAndRestoreMakesADraftAgain()
        {
            IDocumentExchange doc = Letter();
            // The first delete only marks the document; see the second delete below.
            Answer("Yes");
            Click("edo:Delete");
            Assert.Equal(new object[] { StateNames.Delete, "deletedDocumentsNode" }, new object[] { doc.State, SelectedNode });

            Answer("Yes");
            // Restore returns the document to Create and to the drafts folder.
            Click("edo:Restore");
            Assert.Equal(new object[] { StateNames.Create, "dirtyDocumentsNode" }, new object[] { doc.State, SelectedNode });

            Answer("Yes");
            // A delete of a document already marked deleted removes it from the repository.
            Click("edo:Delete");
            Answer("Yes");
            Click("edo:Delete");
            Assert.Empty(Repository.GetAll());
        }

        [Fact]
        public void FoldersShowTheirViewsAndTheMessagesOfTheSelectedDocument()
        {
            IDocumentExchange doc = Letter();
            // Yes answers the exchange question, and the two Закрыть close the reports of the
            // exchange and of the send run.
            Answer("Yes", "Закрыть", "Закрыть");
            Click("edo:DocExchange");
            Click("edo:SendMail");

            Assert.IsType<ContentView>(Space("contentSpace").ActiveSmartPart);
            // The details workspace shows the tabbed details of the selected document, with the
            // document's header in its header.
            TabDocExSpace details = (TabDocExSpace)Space("contentDocumentDetailsSpace").ActiveSmartPart;
            Assert.Equal(doc.Header, details.header.Text);
            // The exchange tab's workspace holds the message grid, bound to the document's
            // transactions in their order.
            DataGridView messages = ((DocumentExchangeView)((DeckWorkspace)details.exchange).ActiveSmartPart).grid;
            Assert.Equal(doc.DocumentTransactions, messages.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem));
            Assert.Equal("В обработке (1)", Tree.Presenter.FindNode("dirtyDocumentsExchangesNode").Text);

            // The sent message has a receipt; the waiting ones open nothing.
            List<string> receipts = new List<string>();
            // Only one answer is queued: the sent message in row 0 opens a receipt whose text box
            // holds the document ID, and row 1 opens nothing.
            Dialogs.OnNextDialog(f => { receipts.Add(((TextBox)f.Controls[0]).Text); Dialogs.Click(f, "OK"); });
            ClickCell(messages, 0);
            ClickCell(messages, 1);
            Assert.Single(receipts);
            Assert.Contains(doc.ID, receipts[0]);

            // The error folder shows the information view in the details workspace instead of a
            // document's tabs.
            Tree.Presenter.NavigateTo("errorProcessingMessagesNode");
            Assert.IsType<InformationView>(Space("contentDocumentDetailsSpace").ActiveSmartPart);
            // Selecting the partners root moves the selection to its search child and opens the
            // search view.
            Tree.Presenter.NavigateTo("contractingPartiesNode");
            Assert.Equal("contractingPartiesSearch", SelectedNode);
            Assert.IsType<ContrAgentSearchView>(Space("contentContrAgentsSpace").ActiveSmartPart);
        }

        [Fact]
        public void ActivitiesSendAndReceiveTheChainInOrder()
        {
            // Activities are built directly, with null in place of services, and are given the
            // documents to work on.
            IDocumentExchange doc = DocumentCreator.Create(DocumentType.Document, "5.01");
            IDocumentExchange deleted = DocumentCreator.Create(DocumentType.Letter, "1.00");
            deleted.State = StateNames.Delete;
            List<IDocumentExchange> docs = new List<IDocumentExchange> { doc, deleted };
            List<string> log = new List<string>();
            // After each run, the test records the third entry of the activity's processing log, a
            // message count, together with the document's state.
            System.Action<IActivity> run = a => { a.Run(); log.Add(a.processing.ElementAt(2) + " " + doc.State); };

            // A first receive finds nothing for a draft.
            run(new ReceiveActivity(docs, null));
            run(new SendActivity(new[] { doc }, null));   // a draft goes in process, sending nothing yet
            run(new ReceiveActivity(docs, null));         // the confirmation waits for the document to be sent
            run(new SendActivity(new[] { doc }, null));   // the notice waits for the confirmation
            // Only now, with the document sent and in process, is a message received.
            run(new ReceiveActivity(docs, null));
            // The last send completes the chain, and the state becomes Завершен.
            run(new SendActivity(new[] { doc }, null));

            Assert.Equal(new[]
            {
                "Сообщений для приема: 0 Черновик", "Сообщений для отправки: 1 В обработке", "Сообщений для приема: 0 В обработке",
                "Сообщений для отправки: 1 В обработке", "Сообщений для приема: 1 В обработке", "Сообщений для отправки: 1 Завершен"
            }, log);
            // DateStart is set along the way. The deleted document keeps its state, and all its
            // messages stay waiting through every run.
            Assert.NotNull(doc.DateStart);
            Assert.Equal(StateNames.Delete, deleted.State);
            Assert.All(deleted.DocumentTransactions, t => Assert.Equal(StateTransactionNames.waiting, t.state));
        }

        [Fact]
        public void RepositoriesFilterIntoNewLists()
        {
            docRepository repository = new docRepository();
            string[] states = { StateNames.Create, StateNames.InProcess, StateNames.Send, StateNames.Delete, StateNames.Error, StateNames.Import };
            foreach (string state in states)
            {
                IDocumentExchange doc = DocumentCreator.Create(DocumentType.Letter, "1.00");
                doc.State = state;
                repository.Add(doc);
            }
            // Query i is expected to return only document i, because the states above are in the
            // same order; the Import document matches none of these queries.
            IEnumerable[] queries = { repository.GetDirtyDocument(), repository.GetInProcessDocument(), repository.GetDoneDocument(),
                repository.GetDeletedDocument(), repository.GetErrorDocument() };
            for (int i = 0; i < queries.Length; i++)
                Assert.Equal(states[i], ((IList<IDocumentExchange>)queries[i]).Single().State);
            // Each call returns a new list object.
            Assert.NotSame(repository.GetDirtyDocument(), repository.GetDirtyDocument());

            StaticRepository catalogue = new StaticRepository();
            // A single space matches all five catalogue entries, and a digit string matches one.
            Assert.Equal(5, catalogue.Search(" ").Count());
            Assert.Equal("ООО \"Балтийская логистика\"", catalogue.Search("7801").Single().Name);
            RepositorySearch partners = new RepositorySearch();
            // Three catalogue names contain "ооо" in any case. Adding the first result gives one
            // favourite, and Count reports favourites, not results.
            partners.SetSearchResult(catalogue.Search("ооо"));
            partners.Add(partners.GetContractingPartiesSearch().First());
            Assert.Equal(new[] { 3, 1, 1 }, new[] { partners.GetContractingPartiesSearch().Count(), partners.GetSearchAgents().Count(), partners.Count() });
        }

        [Fact]
        public void ToolStripEnablesDocumentCommandsByFolderAndSelectedState()
        {
            // In an empty drafts folder only Create is enabled, because the document commands need
            // a selected document.
            Tree.Presenter.NavigateTo("dirtyDocumentsNode");
            Assert.Equal(new[] { false, false, false, true }, new[] { Enabled("edo:DocExchange"), Enabled("edo:Delete"), Enabled("edo:Restore"), Enabled("edo:Create") });

            // With the new draft selected, exchange and delete are enabled and restore is not.
            IDocumentExchange doc = Letter();
            Assert.Equal(new[] { true, true, false }, new[] { Enabled("edo:DocExchange"), Enabled("edo:Delete"), Enabled("edo:Restore") });

            // The state is set by hand, and navigating refreshes the strip for the new folder and
            // state.
            doc.State = StateNames.InProcess;
            Tree.Presenter.NavigateTo("dirtyDocumentsExchangesNode");
            Assert.Equal(new[] { false, false, false }, new[] { Enabled("edo:DocExchange"), Enabled("edo:Delete"), Enabled("edo:Restore") });

            doc.State = StateNames.Delete;
            Tree.Presenter.NavigateTo("deletedDocumentsNode");
            // In the deleted folder, delete and restore are enabled and exchange is not.
            Assert.Equal(new[] { false, true, true }, new[] { Enabled("edo:DocExchange"), Enabled("edo:Delete"), Enabled("edo:Restore") });
        }
    }
}
