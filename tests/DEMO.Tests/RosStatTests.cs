/*
 * Runs the RosStat tab's jobs, backed by FSGSModule, in a fresh shell that Dispose releases after
 * each test. The constructor selects the module's tab and keeps the tree view from
 * treeViewWorkSpace. Node then reads the tree's selected node, and Space and Part reach into
 * workspaces and dialogs. The wizard helpers nest Dialogs.OnNextDialog calls, so each step's
 * answer is queued inside the previous step's handler just before the click that opens it. The
 * last tests build DocumentExchange objects directly and run the activities and repositories
 * without any UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompositeUI;
using DEMO.Infrastructure.Module;
using DEMO.RosStat;
using DEMO.RosStat.Activity;
using DEMO.RosStat.Common;
using DEMO.RosStat.Repository;
using DEMO.RosStat.View;
using DEMO.Shell;
using DEMO.Utility;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The RosStat tab's jobs, run from its menu items and tree as the shell joins the module.</summary>
    public class RosStatTests : IDisposable
    {
        private readonly MainForm _shell = new MainForm();
        private readonly FSGSModule _module;
        private readonly NavigationTreeView _tree;

        public RosStatTests()
        {
            // Single throws unless the shell holds exactly one FSGSModule. The tab is then
            // selected so the module's tree is shown.
            _module = _shell.Modules.OfType<FSGSModule>().Single();
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
            // The tree is taken from the workspace once, here, and used by every test.
            _tree = (NavigationTreeView)Space("treeViewWorkSpace").ActiveSmartPart;
        }

        public void Dispose()
        {
            // Disposing the shell releases its forms and controls after each test.
            _shell.Dispose();
        }

        private List<IDocumentExchange> Exchanges
        {
            // Each read queries the repository again and copies the result into a new list, so a
            // list kept from an earlier read does not show later additions or removals.
            get { return _module.Services.GetService<IRosStatDocumentRepository>().GetAll().ToList(); }
        }

        private List<Document> Forms
        {
            // Same pattern for the module's local forms, which are Document objects.
            get { return _module.Services.GetService<DocumentRepository>().GetAll().ToList(); }
        }

        private DeckWorkspace Space(string name)
        {
            return (DeckWorkspace)_module.Services.GetService<IWorkSpaceLocator>().GetWorkSpace(name);
        }

        /// <summary>
        /// A depth-first search: a child that is itself a T wins before its own descendants, and
        /// the first match in control order is returned. Returns null when nothing matches.
        /// </summary>
        private static T Part<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Part<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void Click(string command)
        {
            Dialogs.Item(_module.Menu, command).PerformClick();
        }

        private bool Enabled(string command)
        {
            return Dialogs.Item(_module.Menu, command).Enabled;
        }

        private string Node
        {
            // The TreeView is assumed to be the first child control. This throws if no node is
            // selected.
            get { return ((TreeView)_tree.Controls[0]).SelectedNode.Name; }
        }

        /// <summary>Answers the next dialog (a report or a message box) with its button; records its title.</summary>
        private static void Answer(List<string> titles, string button)
        {
            // The window's title is recorded before the button is clicked.
            Dialogs.OnNextDialog(f => { titles.Add(f.Text); Dialogs.Click(f, button); });
        }

        /// <summary>
        /// Runs the exchange wizard: the kind, the second step (filled by fill), the sign step's
        /// button and "Готово"; a report that follows (Express) is closed and its title recorded.
        /// </summary>
        private List<string> CreateExchange(Func<RosStatexchange, RadioButton> kind, Action<Form> fill, string sign, bool report)
        {
            List<string> titles = new List<string>();
            // Step one: choose the kind of exchange, then "Далее >". The next step's handler is
            // queued before that click.
            Dialogs.OnNextDialog(f =>
            {
                kind(Part<RosStatexchange>(f)).Checked = true;
                Dialogs.OnNextDialog(g =>
                {
                    // Step two: fill is applied, the sign step's handler is queued, then "Далее >"
                    // is clicked.
                    fill(g);
                    Dialogs.OnNextDialog(h =>
                    {
                        Dialogs.OnNextDialog(i =>
                        {
                            // A report is expected only after "Готово", so its handler is queued
                            // before that click. Titles therefore stays empty when report is
                            // false.
                            if (report)
                                Answer(titles, "Закрыть");
                            Dialogs.Click(i, "Готово");
                        });
                        // Step three is the sign step; the chosen button is clicked here.
                        Dialogs.Click(h, sign);
                    });
                    Dialogs.Click(g, "Далее >");
                });
                Dialogs.Click(f, "Далее >");
            });
            // The whole chain is queued before the command is clicked. Titles has been filled by
            // the time Click returns.
            Click("RosStat:CreateDoc");
            return titles;
        }

        private void CreateLetter(string subject)
        {
            // A letter with this subject, created without signing, so no report follows.
            CreateExchange(v => v.Letter, g => Part<CreateLetter>(g).subject.Text = subject, "Создать", false);
        }

        private void CreateForm()
        {
            Dialogs.OnNextDialog(f =>
            {
                // "Создать" in the first dialog opens the form editor, which is answered with
                // "Сохранить".
                Dialogs.OnNextDialog(g => Dialogs.Click(g, "Сохранить"));
                Dialogs.Click(f, "Создать");
            });
            Click("RosStat:CreateDocument");
        }

        [Fact]
        public void FoldersListExchangesWithTheirDetailsAndFormsAndOpenReceipts()
        {
            Assert.IsType<InformationView>(Space("contentDocumentDetailsSpace").ActiveSmartPart);
            CreateLetter("Пояснения к отчету");

            _tree.Presenter.NavigateTo("dirtyDocumentExchangesNode");
            // The drafts folder's text is expected to carry the count of one exchange.
            Assert.Equal("Черновики (1)", _tree.Presenter.FindNode("dirtyDocumentExchangesNode").Text);
            Assert.IsType<ContentView>(Space("contentSpace").ActiveSmartPart);
            DocumentView list = (DocumentView)Space("contentDocumentSpace").ActiveSmartPart;
            Assert.Equal(1, list.grid.Rows.Count);
            TabDocExSpace details = (TabDocExSpace)Space("contentDocumentDetailsSpace").ActiveSmartPart;
            DataGridView files = ((DocumentPackView)((DeckWorkspace)details.docx).ActiveSmartPart).grid;
            Assert.Equal("Пояснения к отчету", files.Rows[0].Cells["Name"].Value);
            DataGridView messages = ((DocumentExchangeView)((DeckWorkspace)details.exchange).ActiveSmartPart).grid;
            // A letter exchange is expected to have three transactions, in this order.
            Assert.Equal(new object[] { "Письмо", "Подтверждение", "Извещение" }, messages.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["header"].Value));

            // The letter went out with the exchange: a double click shows its receipt.
            string receipt = null;
            Dialogs.OnNextDialog(f => { receipt = Part<TextBox>(f).Text; Dialogs.Click(f, "OK"); });
            // OnCellDoubleClick is a protected method of DataGridView, so it is reached through
            // reflection. Calling it raises CellDoubleClick on cell (column 1, row 0), the first
            // message, just as a user's double click would.
            MethodInfo doubleClick = typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            doubleClick.Invoke(messages, new object[] { new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal("Oтчет", receipt);

            CreateForm();
            _tree.Presenter.NavigateTo("dirtyDocumentNode");
            // The draft form is expected in the grid of the drafts folder shown in contentSpace.
            Assert.Equal(1, ((DirtyDocumentPackView)Space("contentSpace").ActiveSmartPart).grid.Rows.Count);
        }

        [Fact]
        public void CreateDocWizardMakesADraftExchangeOfTheLetter()
        {
            CreateLetter("Письмо о сроках");

            IDocumentExchange doc = Exchanges.Single();
            Assert.Equal(new[] { "Черновик", "Письмо", "Письмо о сроках" }, new[] { doc.State, doc.ReportType, doc.DocumentPack.Single().Name });
            // The new draft exchange is expected to be selected in the drafts folder.
            Assert.Equal("dirtyDocumentExchangesNode", Node);
        }

        [Fact]
        public void CreateDocSignsOrSendsAtOnceThroughExpress()
        {
            List<string> titles = CreateExchange(v => v.BuhReport, g =>
            {
                Dialogs.Click(g, "Добавить файл");
                // Each click on "Добавить файл" adds one file, so two clicks give two packs with
                // consecutive names.
                Dialogs.Click(g, "Добавить файл");
            }, "Создать и подписать", true);
            IDocumentExchange buh = Exchanges.Single();
            Assert.Equal("Подписан", buh.State);
            Assert.Equal(new[] { "buh_report_1.xml", "buh_report_2.xml" }, buh.DocumentPack.Select(p => p.Name));
            // After signing, the tree is expected to move to the signed folder.
            Assert.Equal("signedDocumentExchangesNode", Node);

            // A second wizard run whose report titles are added to those of the first.
            titles.AddRange(CreateExchange(v => v.StaticReport, g => Part<CreateTerminal>(g).file.Text = "f3.xml", "Создать и отправить", true));
            IDocumentExchange stat = Exchanges.Last();
            Assert.Equal(new[] { "Отправлен/Принят", "Статистический отчет" }, new[] { stat.State, stat.ReportType });
            Assert.Equal("processingDocumentExchangesNode", Node);
            // Both at-once runs are expected to show the same report title.
            Assert.Equal(new[] { "Обмен почтой", "Обмен почтой" }, titles);
        }

        [Fact]
        public void WizardStopsWhereAStepDoesNotSayGoOn()
        {
            // Cancel at the first, the second and the sign step, each in its own run.
            Dialogs.OnNextDialog(f => Dialogs.Click(f, "Отмена"));
            Click("RosStat:CreateDoc");
            // The second step is cancelled after the first step went on.
            Dialogs.OnNextDialog(f => { Dialogs.OnNextDialog(g => Dialogs.Click(g, "Отмена")); Dialogs.Click(f, "Далее >"); });
            Click("RosStat:CreateDoc");
            Dialogs.OnNextDialog(f =>
            {
                // The sign step is cancelled after the first two steps went on.
                Dialogs.OnNextDialog(g => { Dialogs.OnNextDialog(h => Dialogs.Click(h, "Отмена")); Dialogs.Click(g, "Далее >"); });
                Dialogs.Click(f, "Далее >");
            });
            Click("RosStat:CreateDoc");
            Assert.Empty(Exchanges);

            // The last step closed by its window's box: the exchange made is dropped again.
            Dialogs.OnNextDialog(f =>
            {
                Dialogs.OnNextDialog(g =>
                {
                    // After "Создать", the final window is closed through its close box instead of
                    // "Готово".
                    Dialogs.OnNextDialog(h => { Dialogs.OnNextDialog(i => i.Close()); Dialogs.Click(h, "Создать"); });
                    Dialogs.Click(g, "Далее >");
                });
                Dialogs.Click(f, "Далее >");
            });
            Click("RosStat:CreateDoc");
            Assert.Empty(Exchanges);

            // So closed after "Создать и отправить", the exchange is dropped and neither signed nor
            // sent: no report follows the wizard.
            List<string> shown = new List<string>();
            Dialogs.OnNextDialog(f =>
            {
                Dialogs.OnNextDialog(g =>
                {
                    Dialogs.OnNextDialog(h =>
                    {
                        // A handler is queued for a report that should not appear, and the final
                        // window is closed through its box.
                        Dialogs.OnNextDialog(i => { Dialogs.OnNextDialog(r => { shown.Add(r.Text); r.Close(); }); i.Close(); });
                        Dialogs.Click(h, "Создать и отправить");
                    });
                    Dialogs.Click(g, "Далее >");
                });
                Dialogs.Click(f, "Далее >");
            });
            Click("RosStat:CreateDoc");
            // The report handler was never used, so it is discarded here; otherwise it would
            // answer whatever dialog opens next.
            Dialogs.Reset();
            Assert.Empty(shown);
            Assert.Empty(Exchanges);

            // No flag is left over: a first step closed by its box ends the next run. The probe
            // dialog takes the answer meant for a second step that must not come.
            CreateLetter("Первое");
            string next = null;
            // The first step is closed through its box. The handler for step two is queued but
            // should never be used by the wizard.
            Dialogs.OnNextDialog(f => { Dialogs.OnNextDialog(g => { next = g.Text; g.Close(); }); f.Close(); });
            Click("RosStat:CreateDoc");
            Form probe = new Form { Text = "probe" };
            // The probe dialog takes the leftover handler, which records its title and closes it.
            // WhenShown also closes it, so ShowDialog returns either way.
            Dialogs.WhenShown(probe, probe.Close);
            probe.ShowDialog();
            Assert.Equal("probe", next);
            // Only the letter from the first run exists; the run closed through its box added
            // nothing.
            Assert.Single(Exchanges);
        }

        [Fact]
        public void CreateDocumentStoresTheFilledFormAsALocalDraft()
        {
            CreateForm();

            Document form = Forms.Single();
            // A saved form is expected to be a local draft with this OKUD.
            Assert.Equal(new[] { "0614046", "Черновик" }, new[] { form.OKUD, form.State });
            Assert.Equal("dirtyDocumentNode", Node);
            Assert.Equal("Черновики (1)", _tree.Presenter.FindNode("dirtyDocumentNode").Text);
        }

        [Fact]
        public void DocExchangeTurnsTheSelectedDraftFormIntoAnExchange()
        {
            CreateForm();
            // With the new draft form selected, DocExchange is expected to be enabled on the tool
            // strip.
            Assert.True(Dialogs.Item(_module.ToolStrip, "RosStat:DocExchange").Enabled);
            // The form's FixName is read before the run, because the form leaves the repository
            // afterwards.
            string fileName = Forms.Single().FixName;

            Dialogs.OnNextDialog(f =>
            {
                Dialogs.OnNextDialog(g =>
                {
                    // This wizard is expected to open at the step with "Далее >", then the sign
                    // step, then the last window with "Готово".
                    Dialogs.OnNextDialog(h => Dialogs.Click(h, "Готово"));
                    Dialogs.Click(g, "Создать");
                });
                Dialogs.Click(f, "Далее >");
            });
            Dialogs.Item(_module.ToolStrip, "RosStat:DocExchange").PerformClick();

            // The draft form is expected to be removed once it becomes an exchange's pack.
            Assert.Empty(Forms);
            IDocumentExchange doc = Exchanges.Single();
            Assert.Equal(new[] { "Черновик", "Статистический отчет", fileName }, new[] { doc.State, doc.ReportType, doc.DocumentPack.Single().Name });
            Assert.Equal("dirtyDocumentExchangesNode", Node);
        }

        [Fact]
        public void MailRunsMoveAnExchangeFromDraftToDone()
        {
            CreateLetter("Письмо");
            IDocumentExchange doc = Exchanges.Single();
            List<string> titles = new List<string>();

            Answer(titles, "Закрыть");
            Click("RosStat:Signature");
            // Each command is expected to move the exchange one state forward and move the tree's
            // selection to the matching folder.
            Assert.Equal(new[] { "Подписан", "signedDocumentExchangesNode" }, new[] { doc.State, Node });
            Answer(titles, "Закрыть");
            Click("RosStat:SendMail");
            Assert.Equal(new[] { "Отправлен/Принят", "processingDocumentExchangesNode" }, new[] { doc.State, Node });
            // Sending is expected to set recieveDate.
            Assert.NotNull(doc.recieveDate);
            Answer(titles, "Закрыть");
            Click("RosStat:ReceiveMail");
            Assert.Equal(new[] { "Завершен", "doneDocumentExchangesNode" }, new[] { doc.State, Node });
            Assert.All(doc.DocumentTransactions, t => Assert.NotEqual("Ожидание", t.state));
            // Each command is expected to show one report, and these are their titles in order.
            Assert.Equal(new[] { "Подпись документов", "Отправка почты", "Прием почты" }, titles);
        }

        [Fact]
        public void SignatureAllAndExchangeMailWorkOnWholeFolders()
        {
            CreateLetter("Первое");
            CreateLetter("Второе");
            List<string> titles = new List<string>();

            Answer(titles, "Закрыть");
            Click("RosStat:SignatureAll");
            Assert.All(Exchanges, d => Assert.Equal("Подписан", d.State));
            // A signed selection: all signed exchanges are sent.
            Answer(titles, "Закрыть");
            // The signed folder is now selected, so ExchangeMail is expected to send every signed
            // exchange.
            Click("RosStat:ExchangeMail");
            Assert.All(Exchanges, d => Assert.Equal("Отправлен/Принят", d.State));
            // Otherwise the exchanges in process are sent and their receipts received.
            Answer(titles, "Закрыть");
            // The selection is now in the in-process folder, so this second run is expected to
            // send and receive until all exchanges are done.
            Click("RosStat:ExchangeMail");
            Assert.All(Exchanges, d => Assert.Equal("Завершен", d.State));
            Assert.Equal("doneDocumentExchangesNode", Node);
            Assert.Equal(new[] { "Подпись документов", "Обмен почтой", "Обмен почтой" }, titles);

            // With nothing selected signing all draws no report and does not fail.
            _tree.Presenter.NavigateTo("errorDocumentExchangesNode");
            // No answer is queued here, so the test expects no report window to open.
            Click("RosStat:SignatureAll");
        }

        [Fact]
        public void DeleteAndRestoreGoInTwoStagesForExchangesAndForms()
        {
            CreateLetter("Письмо");
            CreateForm();
            IDocumentExchange doc = Exchanges.Single();
            Document form = Forms.Single();
            List<string> answers = new List<string>();

            // Only the form shown is deleted, not the exchange selected in another folder.
            Answer(answers, "Yes");
            // The form's folder is shown after CreateForm, so only the form is deleted and the
            // tree is expected to move to the deleted forms folder.
            Click("RosStat:Delete");
            Assert.Equal(new[] { "Удален", "Черновик", "deletedDocumentNode" }, new[] { form.State, doc.State, Node });
            Answer(answers, "Yes");
            Click("RosStat:Restore");
            Assert.Equal(new[] { "Черновик", "dirtyDocumentNode" }, new[] { form.State, Node });

            _tree.Presenter.NavigateTo("dirtyDocumentExchangesNode");
            Answer(answers, "No");
            Click("RosStat:Delete");
            Assert.Equal("Черновик", doc.State);
            Answer(answers, "Yes");
            Click("RosStat:Delete");
            Assert.Equal(new[] { "Удален", "deletedDocumentExchangesNode" }, new[] { doc.State, Node });
            Answer(answers, "Yes");
            Click("RosStat:Restore");
            Assert.Equal(new[] { "Черновик", "dirtyDocumentExchangesNode" }, new[] { doc.State, Node });
            // Five confirmations are expected in total: Yes, Yes, No, Yes, Yes, one per Delete or
            // Restore.
            Assert.Equal(5, answers.Count);
            Assert.Single(Exchanges);
            // Each item went through just one delete stage, so both are expected to remain in
            // their repositories.
            Assert.Single(Forms);
        }

        [Fact]
        public void ProcessingAndReceiveForAllConnectionsShowTheDemoNotice()
        {
            CreateLetter("Письмо");
            // The state is set directly; the navigation that follows shows the exchange in the
            // error folder.
            Exchanges.Single().State = "Ошибка";
            _tree.Presenter.NavigateTo("errorDocumentExchangesNode");
            List<string> notices = new List<string>();

            Answer(notices, "OK");
            Click("RosStat:Processing");
            Answer(notices, "OK");
            Click("RosStat:ReceiveMailForAllConnect");

            // Each command is expected to show exactly one notice.
            Assert.Equal(2, notices.Count);
        }

        [Fact]
        public void ToolStripEnablesEachCommandForItsNodeAndSelection()
        {
            string[] commands = { "RosStat:Delete", "RosStat:Signature", "RosStat:Restore", "RosStat:DocExchange", "RosStat:Processing" };
            // Joins the enabled commands in the array's order. For example,
            // "RosStat:Delete,RosStat:DocExchange" means those two are on and the other three are
            // off.
            Func<string> enabled = () => string.Join(",", commands.Where(Enabled));
            CreateLetter("Письмо");
            CreateForm();

            // After CreateForm the form drafts folder is selected, so only the form commands are
            // on.
            Assert.Equal("RosStat:Delete,RosStat:DocExchange", enabled());
            _tree.Presenter.NavigateTo("deletedDocumentNode");
            Assert.Equal("", enabled());
            _tree.Presenter.NavigateTo("dirtyDocumentExchangesNode");
            Assert.Equal("RosStat:Delete,RosStat:Signature", enabled());
            // An empty folder leaves nothing selected.
            _tree.Presenter.NavigateTo("signedDocumentExchangesNode");
            Assert.Equal("", enabled());
            // The state is set directly before the deleted folder is opened.
            Exchanges.Single().State = "Удален";
            _tree.Presenter.NavigateTo("deletedDocumentExchangesNode");
            Assert.Equal("RosStat:Restore", enabled());
            // CreateDoc and ExchangeMail are expected to stay enabled in every case.
            Assert.True(Enabled("RosStat:CreateDoc") && Enabled("RosStat:ExchangeMail"));
        }

        private static DocumentExchange Exchange(string state, params string[] transactions)
        {
            // Each transaction as "type/state".
            List<IDocumentTransaction> list = transactions.Select(t => (IDocumentTransaction)new DocumentTransaction(
                null, "x", null, "Успешно", t.Split('/')[1], t.Split('/')[0])).ToList();
            return new DocumentExchange("h", "1", "2014", "1 квартал", 1, 1, "Письмо", state, list, new List<IDocumentPack>());
        }

        [Fact]
        public void ActivitiesMoveStatesByTheirTransactions()
        {
            DocumentExchange signed = Exchange("Подписан", "Отправлено/Ожидание", "Получено/Ожидание");
            DocumentExchange inProcess = Exchange("Отправлен/Принят", "Отправлено/Ожидание", "Получено/Ожидание");
            DocumentExchange lastSent = Exchange("Отправлен/Принят", "Получено/Получено", "Отправлено/Ожидание");
            DocumentExchange empty = Exchange("Подписан");

            // The send activity gets four exchanges, one of them with no transactions.
            IActivity send = new SendActivity(new[] { signed, inProcess, lastSent, empty }, _module.Services);
            send.Run();
            // Promoted only: its transactions wait for the next run.
            Assert.Equal(new[] { "Отправлен/Принят", "Ожидание" }, new[] { signed.State, signed.DocumentTransactions[0].state });
            // An exchange already in process is expected to send its first transaction.
            Assert.Equal(new[] { "Отправлен/Принят", "Отправлено" }, new[] { inProcess.State, inProcess.DocumentTransactions[0].state });
            // Its last transaction went out: the exchange is done.
            Assert.Equal("Завершен", lastSent.State);
            // The processing text is expected to include a count of 4, the number of exchanges
            // handed in.
            Assert.Contains("Сообщений для отправки: 4", send.processing);

            // Receiving stops at a waiting outgoing transaction; what is not in process is neither
            // received nor closed.
            DocumentExchange draft = Exchange("Черновик", "Получено/Ожидание", "Отправлено/Отправлено");
            // Signed and empty were both moved into process by the send run. Draft is not in
            // process.
            IActivity receive = new ReceiveActivity(new[] { signed, inProcess, draft, empty }, _module.Services);
            receive.Run();
            // Signed's first transaction is outgoing and still waiting, so receiving stops there
            // and the second transaction stays waiting too.
            Assert.Equal(new[] { "Ожидание", "Ожидание" }, signed.DocumentTransactions.Select(t => t.state));
            // Empty has no transactions, so it stays in process rather than being closed.
            Assert.Equal(new[] { "Отправлен/Принят", "Черновик", "Отправлен/Принят" }, new[] { signed.State, draft.State, empty.State });
            // InProcess has its outgoing transaction sent, so its reply is received and the
            // exchange finishes.
            Assert.Equal(new[] { "Завершен", "Получено" }, new[] { inProcess.State, inProcess.DocumentTransactions[1].state });

            IActivity sign = new SignedActivity(new[] { draft }, _module.Services);
            sign.Run();
            Assert.Equal("Подписан", draft.State);
            // A null list is expected to leave processing null.
            Assert.Null(new SignedActivity(null, _module.Services).processing);
        }

        [Fact]
        public void RepositoriesFilterByExactState()
        {
            docRepository exchanges = new docRepository();
            // One exchange per state. "К подписи" matches none of the folder queries below.
            foreach (string state in new[] { "Черновик", "Подписан", "Отправлен/Принят", "Завершен", "Удален", "Ошибка", "К подписи" })
                exchanges.Add(Exchange(state));
            Func<IEnumerable<IDocumentExchange>, string> states = l => string.Join(",", l.Select(d => d.State));
            Assert.Equal("Черновик", states(exchanges.GetDirtyDocument()));
            Assert.Equal("Подписан", states(exchanges.GetSignatureDocument()));
            Assert.Equal("Отправлен/Принят", states(exchanges.GetInProcessDocument()));
            Assert.Equal("Завершен", states(exchanges.GetDoneDocument()));
            Assert.Equal("Удален", states(exchanges.GetDeletedDocument()));
            Assert.Equal("Ошибка", states(exchanges.GetErrorDocument()));

            DocumentRepository forms = new DocumentRepository();
            forms.Add(new Document("1", "a", "Черновик"));
            forms.Add(new Document("2", "b", "Удален"));
            // A form in the "Создан" state is expected to fall into neither the draft query nor
            // the deleted query.
            forms.Add(new Document("3", "c", "Создан"));
            Assert.Equal("1", forms.GetDirtyDocument().Single().OKUD);
            Assert.Equal("2", forms.GetDeletedDocument().Single().OKUD);
        }
    }
}
