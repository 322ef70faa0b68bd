/*
 * Drives the FNS module through a real shell window. Each test builds a MainForm, selects and
 * shows the FNS tab, and runs menu items, answering every modal dialog they open with a chain of
 * Action<Form> queued before the click. Helpers read views from the module's workspaces and pick
 * grid rows, which puts the chosen document in the item locator under "fns:SelectedDocument". Most
 * tests follow a document from import or report through signing, encryption, sending and mail
 * runs, and check its state, history, folder and which menu commands are enabled. The last tests
 * call activities and the repository without the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompositeUI;
using DEMO.FNS;
using DEMO.FNS.Activity;
using DEMO.FNS.Common;
using DEMO.FNS.Repository;
using DEMO.FNS.View;
using DEMO.FNS.View.ION;
using DEMO.Infrastructure.Module;
using DEMO.Shell;
using DEMO.Utility;
using DEMO.Utility.Services;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The jobs of the FNS tab, run from its items in the shell, and the rules they rest on.</summary>
    public class FNSTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test has its own shell and documents from
        /// one test never reach another.
        /// </summary>
        private readonly MainForm _shell = new MainForm();
        private readonly FNSModule _module;

        public FNSTests()
        {
            _module = _shell.Modules.OfType<FNSModule>().Single();
            // Selecting the FNS tab runs ShowModule, which moves the shared workspaces onto the
            // FNS page and runs the module.
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
            _shell.Show();
        }

        public void Dispose()
        {
            // Disposing the shell closes its window. An answer still queued afterwards returns
            // early through the IsDisposed check in Answer.
            _shell.Dispose();
        }

        #region Helpers

        private IFNSDocumentRepository Repository
        {
            get { return _module.Services.GetService<IFNSDocumentRepository>(); }
        }

        private IItemLocator Items
        {
            // The module keeps its shared items here, including the selected document.
            get { return _module.Services.GetService<IItemLocator>(); }
        }

        private IDocument Selected
        {
            // This is null while no document is selected, as the SignatureAll test checks.
            get { return Items.GetItem<IDocument>("fns:SelectedDocument"); }
        }

        private object Space(string name)
        {
            // Returns the view shown in the named workspace, so callers cast it to the view they
            // expect.
            return ((DeckWorkspace)_module.Services.GetService<IWorkSpaceLocator>().GetWorkSpace(name)).ActiveSmartPart;
        }

        private DataGridView Grid
        {
            // Read from the workspace on every use, so a test always gets the grid currently
            // shown.
            get { return ((DocumentView)Space("contentDocumentSpace")).grid; }
        }

        private void Go(string node)
        {
            ((NavigationTreeView)Space("treeViewWorkSpace")).Presenter.NavigateTo(node);
        }

        private ToolStripItem Item(string command)
        {
            // Commands are found in the menu, and the Enabled checks in this class read the menu
            // items too.
            return Dialogs.Item(_module.Menu, command);
        }

        /// <summary>Clicks the menu item; each dialog that opens meanwhile gets the next answer.</summary>
        private void Run(string command, params Action<Form>[] answers)
        {
            // Answers are queued first because PerformClick does not return until the modal dialog
            // it opens has closed.
            Answer(answers);
            Item(command).PerformClick();
        }

        private void Answer(params Action<Form>[] answers)
        {
            Answer(answers, 0);
        }

        private void Answer(Action<Form>[] answers, int index)
        {
            // Once the index passes the end of the array, nothing more is queued and the chain
            // stops.
            if (index < answers.Length)
                Dialogs.OnNextDialog(f =>
                {
                    if (_shell.IsDisposed)
                        return;   // left by a test that failed before its dialog came
                    // The next answer is queued before this one acts, so a dialog opened by this
                    // answer's click finds its answer already waiting.
                    Answer(answers, index + 1);
                    answers[index](f);
                    // An answer that fails to close its dialog fails the test instead of hanging it.
                    Timer guard = new Timer { Interval = 20000 };
                    guard.Tick += (sender, e) =>
                    {
                        guard.Stop();
                        // A form still shown after twenty seconds is closed; one its answer
                        // already closed is left alone.
                        if (f.Visible)
                            f.Close();
                    };
                    guard.Start();
                });
        }

        private static Action<Form> Click(string button)
        {
            return f => Dialogs.Click(f, button);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth-first: a child of type T is returned before its own descendants are
                // searched, and siblings are taken in Controls order.
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>A click on a cell, as the grid raises it.</summary>
        private static void ClickCell(DataGridView grid, string handler, int row, int column)
        {
            // The handler name picks the protected grid method to invoke, OnCellClick or
            // OnCellContentClick, which raises its event as a click would.
            typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        private void Select(IDocument doc)
        {
            // Cell 0 holds the row icon, so cell 1 is used. Setting CurrentCell makes the module
            // record the document as selected, and the assert fails if the document is not in the
            // grid.
            foreach (DataGridViewRow row in Grid.Rows)
                if (row.DataBoundItem == doc)
                    Grid.CurrentCell = row.Cells[1];
            Assert.Same(doc, Selected);
        }

        private IDocument Import()
        {
            Run("fns:ImportTax", Click("Импортировать"));
            return Repository.GetAll().Last();
        }

        /// <summary>Makes a draft of the chosen form through "Отчетный документ" and saves it.</summary>
        private IDocument Report(int form)
        {
            // The first dialog gets OK, the second lists the forms and has row form picked, and
            // the third, the editor, is saved.
            Run("fns:ReportDoc", Click("OK"), f =>
            {
                DataGridView forms = Find<DataGridView>(f);
                forms.CurrentCell = forms.Rows[form].Cells[1];
                Dialogs.Click(f, "OK");
            }, Click("Сохранить"));
            return Repository.GetAll().Last();
        }

        private IDocument Sent()
        {
            // SendDoc runs every stage a fresh import still needs (see the SendDoc test), so one
            // command leaves it Принят.
            IDocument doc = Import();
            Go("dirtyDocumentsNode");
            Select(doc);
            Run("fns:SendDoc", Click("Yes"), Click("Закрыть"));
            Assert.Equal("Принят", doc.State);
            return doc;
        }

        private string[] History(IDocument doc)
        {
            // History entries are compared by the text of each header before its first colon.
            return doc.History.Select(h => h.header.Split(':')[0]).ToArray();
        }

        /// <summary>Waits until the report's log holds the line, then closes the report.</summary>
        private static Action<Form> ReportLog(Action<string> log, string last)
        {
            // The report fills its log while the dialog is open, so this loop pumps messages until
            // the expected line appears or ten seconds pass; then it passes on whatever text is
            // there.
            return f =>
            {
                TextBox box = Find<TextBox>(f);
                DateTime deadline = DateTime.Now.AddSeconds(10);
                while (!box.Text.Contains(last) && DateTime.Now < deadline)
                    Application.DoEvents();
                log(box.Text);
                Dialogs.Click(f, "Закрыть");
            };
        }

        private bool[] Enabled(params string[] commands)
        {
            // Returns one flag per command, in the order the commands are given.
            return commands.Select(c => Item(c).Enabled).ToArray();
        }

        #endregion

        [Fact]
        public void FoldersShowTheirDocumentsDetailsAndCounts()
        {
            // Before any folder is chosen, the details workspace shows the information view.
            Assert.IsType<InformationView>(Space("contentDocumentDetailsSpace"));
            IDocument doc = Import();

            Go("dirtyDocumentsNode");
            // Pumping messages lets the grid finish binding and formatting before its rows are
            // read.
            Application.DoEvents();
            Assert.Same(doc, Grid.Rows[0].DataBoundItem);
            Assert.NotNull(Grid.Rows[0].Cells[0].Value);   // the row icon
            Assert.IsType<TabHistorySpace>(Space("contentDocumentDetailsSpace"));
            Assert.Null(Find<TabControl>((Control)Space("contentDocumentDetailsSpace")));   // the history alone
            NavigationTreeView tree = (NavigationTreeView)Space("treeViewWorkSpace");
            // The tree caption carries the number of documents in the folder.
            Assert.Equal("Черновики (1)", tree.GetTreeNodebyName("dirtyDocumentsNode").Text);

            Go("signedDocumentsNode");
            // An empty folder shows no rows, and the details go back to the information view.
            Assert.Equal(0, Grid.Rows.Count);
            Assert.IsType<InformationView>(Space("contentDocumentDetailsSpace"));

            // The ION root and the trash put other views in contentSpace.
            Go("IONRootNode");
            Assert.IsType<InfoView>(Space("contentSpace"));
            Go("trashDocumentsNode");
            Assert.IsType<ContentView>(Space("contentSpace"));

            // Each row's icon follows the state of its own document.
            IDocument accepted = Sent();
            // Both documents are bound into one grid. The accepted document's icon comes out wider
            // than the draft's, which shows each icon follows its own row's state.
            Grid.DataSource = new List<IDocument> { doc, accepted };
            Application.DoEvents();
            Assert.True(((Image)Grid.Rows[1].Cells[0].Value).Width > ((Image)Grid.Rows[0].Cells[0].Value).Width);
        }

        [Fact]
        public void AFolderClickedInAnotherTabLeavesTheListAndComingBackShowsTheHighlightedFolder()
        {
            IDocument doc = Import();
            Go("dirtyDocumentsNode");
            DataGridView grid = Grid;

            // The EDO tab is now in front. Navigating its tree must leave the FNS grid, held in
            // grid, still bound to the drafts.
            _shell.Tabs.SelectedIndex = 0;   // ЭДО, whose tree is in front now
            Go("deletedDocumentsNode");
            Assert.Contains(doc, (IEnumerable<IDocument>)grid.DataSource);

            // Coming back runs ShowModule again. After the message pump, the FNS grid again shows
            // the drafts folder with history details.
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
            Application.DoEvents();
            Assert.Same(doc, Grid.Rows[0].DataBoundItem);
            Assert.IsType<TabHistorySpace>(Space("contentDocumentDetailsSpace"));
        }

        [Fact]
        public void ReportDocOpensTheChosenFormAndStoresItsDraft()
        {
            bool[] pages = null;
            int forms = 0;
            // The first dialog gets OK, the form list is counted and row 1 is picked, and the
            // editor that follows is read and saved.
            Run("fns:ReportDoc", Click("OK"), f =>
            {
                DataGridView grid = Find<DataGridView>(f);
                forms = grid.Rows.Count;
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Dialogs.Click(f, "OK");
            }, f =>
            {
                DeclarationView view = Find<DeclarationView>(f);
                pages = new[] { view.title.Visible, view.razdel1.Visible, view.razdel2.Visible, view.buttonAddFile.Visible };
                Dialogs.Click(f, "Сохранить");
            });

            IDocument doc = Repository.GetAll().Single();
            // Row 1 of the form list gives the VAT declaration, saved as a draft that stays
            // selected.
            Assert.Equal("Налоговая декларация на добавленную стоимость", doc.Header);
            Assert.Equal("Черновик", doc.State);
            Assert.Same(doc, Selected);
            Assert.Equal(new[] { "Создан" }, History(doc));
            Assert.Equal(3, forms);
            // The VAT editor shows the title and first section only, with no file button.
            Assert.Equal(new[] { true, true, false, false }, pages);

            // Tax treatment opens the editor straight away, with the panel hidden and the file
            // button shown.
            Run("fns:TaxTreatment", f =>
            {
                pages = new[] { Find<DeclarationView>(f).panel.Visible, Find<DeclarationView>(f).buttonAddFile.Visible };
                Dialogs.Click(f, "Сохранить");
            });
            Assert.Equal("Обращение налогоплательщика", Repository.GetAll().Last().Header);
            // The new treatment document starts with three exchange messages.
            Assert.Equal(3, Repository.GetAll().Last().DocumentExchange.Count);
            Assert.Equal(new[] { false, true }, pages);
        }

        [Fact]
        public void TaxRequestMakesARequestDocument()
        {
            Run("fns:TaxRequest", Click("Создать"));

            IDocument doc = Repository.GetAll().Single();
            Assert.Equal("Запрос налогоплательщика", doc.Header);
            // A request document starts with six exchange messages and becomes the selected
            // document.
            Assert.Equal(6, doc.DocumentExchange.Count);
            Assert.Same(doc, Selected);
        }

        [Fact]
        public void ImportTaxAndXmlReportImportADraft()
        {
            Run("fns:ImportTax", Click("Импортировать"));
            Run("fns:XMLReport", Click("Импортировать"));

            // Both import commands add a draft whose history starts with Импортирован, and the
            // shown grid lists both.
            Assert.Equal(2, Repository.GetDirtyDocument().Count());
            Assert.Equal(new[] { "Импортирован" }, History(Repository.GetAll().First()));
            Assert.Equal(2, Grid.Rows.Count);
        }

        [Fact]
        public void SignatureEncryptionAndMailRunsMoveADocumentToTheEnd()
        {
            IDocument doc = Import();
            Go("dirtyDocumentsNode");
            Select(doc);
            string log = null;
            // The sign dialog is confirmed, and then the log is awaited until it reads Подпись
            // завершена.
            Run("fns:Signature", Click("Подписать"), ReportLog(l => log = l, "Подпись завершена"));
            Assert.Equal("Подписан", doc.State);
            Assert.Contains("Подписывается документ: " + doc.Name, log);
            Assert.Same(doc, Grid.Rows[0].DataBoundItem);   // the signed folder

            // Encryption asks Yes and shows a report; afterwards the document is К отправке and
            // still selected.
            Run("fns:Encryption", Click("Yes"), Click("Закрыть"));
            Assert.Equal("К отправке", doc.State);
            Assert.Same(doc, Selected);

            // The outgoing document is picked in the list the mail run offers.
            Run("fns:SendMail", f =>
            {
                DataGridView grid = Find<DataGridView>(f);
                ClickCell(grid, "OnCellContentClick", 0, 0);   // ticks the box
                Dialogs.Click(f, "OK");
            }, Click("Закрыть"));
            Assert.Equal("Принят", doc.State);
            // Sending sets DateStart on the document.
            Assert.NotNull(doc.DateStart);

            // Receiving brings four messages in; the send after it completes the document.
            Run("fns:ReceiveMail", Click("Закрыть"));
            Assert.Equal(4, doc.DocumentExchange.Count(t => t.state == "Получено"));
            Run("fns:SendMail", Click("Закрыть"));
            Assert.Equal("Завершен", doc.State);
            Assert.Equal(new[] { "Импортирован", "Подписан", "Зашифрован", "Отправлен" }, History(doc));
        }

        [Fact]
        public void AllAtOnceCommandsTakeEveryDocumentOfTheirStage()
        {
            IDocument first = Import();
            IDocument second = Import();
            Go("signedDocumentsNode");
            // No document is selected in the signed folder, and the All commands need none.
            Assert.Null(Selected);
            // SignatureAll signs both drafts, and the signed folder on screen refreshes to two
            // rows.
            Run("fns:SignatureAll", Click("Подписать"), Click("Закрыть"));
            Assert.Equal(2, Repository.GetSignatureDocument().Count());
            Assert.Equal(2, Grid.Rows.Count);

            Run("fns:EncryptionAll", Click("Yes"), Click("Закрыть"));
            Assert.Equal(2, Repository.GetOutGoingDocument().Count());

            IDocument third = Import();
            // sendAllDoc also takes the fresh third draft through every stage, so all three end up
            // in process.
            Run("fns:sendAllDoc", Click("Yes"), Click("Закрыть"));
            Assert.Equal(3, Repository.GetProcessingDocument().Count());
            Assert.Equal(3, Grid.Rows.Count);
            Assert.Equal(new[] { "Импортирован", "Подписан", "Зашифрован", "Отправлен" }, History(third));
        }

        [Fact]
        public void ExchangeMailCompletesASentDocumentAndItsReceiptsOpen()
        {
            IDocument doc = Sent();
            // A document just sent needs two exchange runs: after the first it is still Принят,
            // and the second completes it.
            Run("fns:ExchangeMail", Click("Закрыть"));
            Assert.Equal("Принят", doc.State);
            Run("fns:ExchangeMail", Click("Закрыть"));
            Assert.Equal("Завершен", doc.State);

            Assert.Same(doc, Grid.Rows[0].DataBoundItem);   // the sent folder
            TabDocExSpace details = (TabDocExSpace)Space("contentDocumentDetailsSpace");
            Assert.Equal("Принят", details.state.Text);
            DataGridView exchange = ((DocumentExchangeView)((DeckWorkspace)details.exchange).ActiveSmartPart).grid;
            // The message grid has seven rows. Row 1 opens a text receipt and row 2 an image
            // receipt.
            Assert.Equal(7, exchange.Rows.Count);
            List<object> receipts = new List<object>();
            // Each answer is queued just before its cell click, because the click blocks while the
            // receipt is open.
            Answer(f => { receipts.Add(Find<TextBox>(f).Text); Dialogs.Click(f, "OK"); });
            ClickCell(exchange, "OnCellClick", 1, 1);
            Answer(f => { receipts.Add(Find<PictureBox>(f).Image); Dialogs.Click(f, "OK"); });
            ClickCell(exchange, "OnCellClick", 2, 1);
            Assert.Equal("IZV", receipts[0]);
            Assert.NotNull(receipts[1]);
        }

        [Fact]
        public void AnalysVerificationAndDeleteActOnTheSelectedDocument()
        {
            // Analysis opens its view only for the VAT report. For the import it shows a dialog
            // without that view, closed with OK.
            IDocument vat = Report(1);
            IDocument other = Import();
            Go("dirtyDocumentsNode");
            List<bool> views = new List<bool>();
            Select(vat);
            Run("fns:Analys", f => { views.Add(Find<Analyse>(f) != null); Dialogs.Click(f, "Закрыть"); });
            Select(other);
            Run("fns:Analys", f => { views.Add(Find<Analyse>(f) != null); Dialogs.Click(f, "OK"); });
            Run("fns:Verification", f => { views.Add(Find<VerificationView>(f) != null); Dialogs.Click(f, "OK"); });
            Assert.Equal(new[] { true, false, true }, views);

            // The first delete marks the document Удален and shows it in the trash. The second
            // removes it, which empties the trash and disables Delete.
            Run("fns:Delete", Click("Yes"));
            Assert.Equal("Удален", other.State);
            Assert.Equal("Удален", History(other).Last());
            Assert.Same(other, Grid.Rows[0].DataBoundItem);   // the trash
            Run("fns:Delete", Click("Yes"));
            Assert.DoesNotContain(other, Repository.GetAll());
            Assert.Equal(0, Grid.Rows.Count);
            Assert.False(Item("fns:Delete").Enabled);
        }

        [Fact]
        public void IonWizardLeadsToTheKindOfRequest()
        {
            // ION stays disabled until the ION folder is chosen.
            Assert.False(Item("fns:ION").Enabled);
            Go("IONRootNode");
            object kind = null;
            Run("fns:ION", f =>
            {
                // Inside one dialog, Next moves to Step_2, picking list item 3 stores
                // "fns:IonDocType", and Отмена leaves the wizard.
                Dialogs.Click(f, "Далее >");
                Step_2 step = Find<Step_2>(f);
                Find<ListBox>(step).SelectedIndex = 3;
                kind = Items.GetItem<object>("fns:IonDocType");
                Dialogs.Click(step, "Отмена");
            });
            Assert.Equal("ActReconciliation", kind.ToString());
        }

        [Fact]
        public void ServiceReportsAndDemoNoticesOpen()
        {
            List<string> texts = new List<string>();
            Run("fns:DocList", f => { texts.Add(Find<TextBox>(f).Text); Dialogs.Click(f, "OK"); });
            Run("fns:TechnicalReport", f => { texts.Add(Find<TextBox>(f).Text); Dialogs.Click(f, "OK"); });
            foreach (string command in new[] { "fns:AlcoholReport", "fns:TXTReport", "fns:UnformalizedDoc", "fns:ImportTaxRequest", "fns:DocBundle" })
                Run(command, f => { texts.Add("notice"); Dialogs.Click(f, "OK"); });
            // The list and technical report show their texts, and each demo command only opens a
            // notice closed with OK.
            Assert.Equal(new[] { "Документ на отправку", "tmpC60", "notice", "notice", "notice", "notice", "notice" }, texts);
        }

        [Fact]
        public void ToolStripEnablesEachCommandByFolderAndState()
        {
            IDocument doc = Import();
            Go("dirtyDocumentsNode");
            Select(doc);
            string[] commands = { "fns:Signature", "fns:Encryption", "fns:SendDoc", "fns:Delete", "fns:Verification", "fns:View" };
            // The commands are sign, encrypt, send, delete, verify and view. A draft can be
            // signed, sent, deleted and verified.
            Assert.Equal(new[] { true, false, true, true, true, false }, Enabled(commands));

            Run("fns:Signature", Click("Подписать"), Click("Закрыть"));
            // After signing, encryption takes over from signing.
            Assert.Equal(new[] { false, true, true, true, true, false }, Enabled(commands));

            Run("fns:Encryption", Click("Yes"), Click("Закрыть"));
            // After encryption, only send, delete and verify stay enabled.
            Assert.Equal(new[] { false, false, true, true, true, false }, Enabled(commands));

            Run("fns:SendDoc", Click("Yes"), Click("Закрыть"));
            Assert.Equal("Принят", doc.State);
            Assert.Same(doc, Grid.Rows[0].DataBoundItem);   // В обработке
            Assert.Equal(new[] { "Импортирован", "Подписан", "Зашифрован", "Отправлен" }, History(doc));

            doc = Import();
            Go("dirtyDocumentsNode");
            Select(doc);
            // A deleted document stays selected, and only Delete stays enabled.
            Run("fns:Delete", Click("Yes"));
            Assert.Same(doc, Selected);
            Assert.Equal(new[] { false, false, false, true, false, false }, Enabled(commands));
        }

        [Fact]
        public void SendDocRunsOnlyTheStagesTheDocumentStillNeeds()
        {
            IDocument draft = Import();
            IDocument signed = Import();
            Go("dirtyDocumentsNode");
            Select(signed);
            Run("fns:Signature", Click("Подписать"), Click("Закрыть"));
            string fromSigned = null;
            string fromDraft = null;
            // The signed document's send log skips signing and starts at encryption, while the
            // draft's log includes signing.
            Run("fns:SendDoc", Click("Yes"), ReportLog(l => fromSigned = l, "Отправка сообщений завершена."));
            Go("dirtyDocumentsNode");
            Select(draft);
            Run("fns:SendDoc", Click("Yes"), ReportLog(l => fromDraft = l, "Отправка сообщений завершена."));

            Assert.Equal(new[] { "Принят", "Принят" }, new[] { draft.State, signed.State });
            Assert.DoesNotContain("Подписывается", fromSigned);
            Assert.Contains("Шифруется документ", fromSigned);
            Assert.Contains("Подписывается документ", fromDraft);
            Assert.Equal(new[] { "Импортирован", "Подписан", "Зашифрован", "Отправлен" }, History(draft));
        }

        [Fact]
        public void MailChoiceCancelledSendsNothing()
        {
            IDocument doc = Import();
            // The state is set by hand, which puts the document in the outgoing folder without a
            // signing or encryption run.
            doc.State = "К отправке";
            Go("outgoingDocumentsNode");
            int dialogs = 0;
            // The document is ticked and then the choice is cancelled. Only this one dialog opens,
            // and the state stays К отправке.
            Run("fns:SendMail", f =>
            {
                dialogs++;
                ClickCell(Find<DataGridView>(f), "OnCellContentClick", 0, 0);
                Dialogs.Click(f, "Отмена");
            });

            Assert.Equal(1, dialogs);
            Assert.Equal("К отправке", doc.State);
        }

        [Fact]
        public void MailActivitiesTakeTheNoticesInTheirOrderOnlyForAcceptedDocuments()
        {
            // Built through BindingDocument with the module's services, the document starts as a
            // draft whose history is Создан.
            IDocumentInfo info = new DocumentInfo("Запрос налогоплательщика", new Bitmap(1, 1), "Запрос", 1151086, DateTime.Now, "'z.xml'");
            IDocument doc = new BindingDocument(info, "Запрос", _module.Services).CreateDocument();
            List<IDocument> docs = new List<IDocument> { doc };
            // Counts the document's exchange messages that are in the given state.
            Func<string, int> count = state => doc.DocumentExchange.Count(t => t.state == state);

            new ReceiveActivity(docs, _module.Services).Run();
            Assert.Equal(0, count("Получено"));   // a draft receives nothing
            new SendActivity(docs, _module.Services).Run();
            Assert.Equal("Принят", doc.State);
            Assert.Equal(0, count("Отправлено"));   // the document went, its notices wait
            new SendActivity(docs, _module.Services).Run();
            Assert.Equal(0, count("Отправлено"));   // an incoming notice still comes first
            new ReceiveActivity(docs, _module.Services).Run();
            Assert.Equal(3, count("Получено"));
            Assert.Equal("Принят", doc.State);
            new SendActivity(docs, _module.Services).Run();
            Assert.Equal(3, count("Отправлено"));
            Assert.Equal("Завершен", doc.State);
            Assert.Equal(new[] { "Создан", "Отправлен" }, History(doc));
        }

        [Fact]
        public void RepositoryQueriesTakeTheDocumentsOfTheirExactState()
        {
            docRepository repository = new docRepository();
            // The lowercase "черновик" matches no query, so states are compared exactly, case
            // included.
            foreach (string state in new[] { "Черновик", "Подписан", "К отправке", "Принят", "Завершен", "Удален", "черновик" })
                repository.Add(new Document("", DateTime.Now, "", state, "", new List<IDocumentTransaction>()));
            Func<IEnumerable<IDocument>, string> states = docs => string.Join(",", docs.Select(d => d.State));

            Assert.Equal("Черновик", states(repository.GetDirtyDocument()));
            Assert.Equal("Подписан", states(repository.GetSignatureDocument()));
            Assert.Equal("К отправке", states(repository.GetOutGoingDocument()));
            // The encrypted and outgoing queries both take К отправке.
            Assert.Equal("К отправке", states(repository.GetEncryptedDocument()));
            Assert.Equal("Принят", states(repository.GetProcessingDocument()));
            Assert.Equal("Завершен", states(repository.GetSendDocument()));
            Assert.Equal("Удален", states(repository.GetDeletedDocument()));
        }
    }
}
