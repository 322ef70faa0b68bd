/*
 * Runs the PFR module's jobs from its menu items in a fresh shell. The constructor finds the one
 * PFRModule and selects its tab. Run queues one answer for each dialog in sequence and then clicks
 * the command. Register, Press and Nested build answers that fill a step, open nested dialogs, and
 * click through. Exchanges and Packs read the module's repositories, and Space, Tree and Grid
 * return what the named DeckWorkspaces currently show, so tests can check both the stored state
 * and the screen after each command.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CompositeUI;
using DEMO.Infrastructure.Module;
using DEMO.PFR;
using DEMO.PFR.Common;
using DEMO.PFR.Repository;
using DEMO.PFR.View;
using DEMO.Shell;
using DEMO.Utility;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The PFR jobs, each started from its menu item in the shell as it joins the module.</summary>
    public class PFRTests
    {
        private readonly MainForm _shell = new MainForm();
        private readonly PFRModule _module;

        public PFRTests()
        {
            // Single throws unless the shell has exactly one PFRModule. The tab index is taken
            // from the module's position in Modules.
            _module = _shell.Modules.OfType<PFRModule>().Single();
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
        }

        private IPFRDocumentRepository Exchanges => _module.Services.GetService<IPFRDocumentRepository>();
        private IPFRDocumentPackRepository Packs => _module.Services.GetService<IPFRDocumentPackRepository>();
        /// <summary>
        /// Returns the active smart part of the named workspace. The cast assumes every workspace
        /// this module looks up is a DeckWorkspace.
        /// </summary>
        private object Space(string name) => ((DeckWorkspace)_module.Services.GetService<IWorkSpaceLocator>().GetWorkSpace(name)).ActiveSmartPart;
        private NavigationTreeView Tree => (NavigationTreeView)Space("treeViewWorkSpace");
        /// <summary>
        /// The exchange or pack list currently shown in contentDocumentSpace. The cast fails if
        /// that space holds anything other than a DocumentView.
        /// </summary>
        private DataGridView Grid => ((DocumentView)Space("contentDocumentSpace")).grid;
        private ToolStripItem Item(string id) => Dialogs.Item(_module.Menu, id);

        /// <summary>Answers the dialogs that open one after another, then clicks the command's item.</summary>
        private void Run(string command, params Action<Form>[] answers)
        {
            // Answers are queued before the click, because the command's first dialog opens
            // modally during PerformClick.
            Answer(answers, 0);
            Item(command).PerformClick();
        }

        private static void Answer(Action<Form>[] answers, int i)
        {
            // Answer i+1 is queued only after answer i has run. Any nested dialog that answer i
            // opens through Nested therefore takes its own handler first, and the next step's
            // dialog gets the following answer. An empty array queues nothing.
            if (i < answers.Length)
                Dialogs.OnNextDialog(f => { answers[i](f); Answer(answers, i + 1); });
        }

        /// <summary>
        /// Returns an answer that clicks the button with this text.
        /// </summary>
        private static Action<Form> Press(string text) => f => Dialogs.Click(f, text);

        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>Clicks a button that opens a nested dialog, answered by the given action.</summary>
        private static void Nested(Form f, string button, Action<Form> answer)
        {
            // The handler must be queued before the click, because the nested dialog opens modally
            // inside Dialogs.Click.
            Dialogs.OnNextDialog(answer);
            Dialogs.Click(f, button);
        }

        /// <summary>The register step: the given sources, then "Далее".</summary>
        private static Action<Form> Register(bool fromFile, bool fromDrafts) => f =>
        {
            if (fromDrafts)
            {
                // In the drafts window, every draft row is selected and then "Выбрать" is clicked.
                Nested(f, "Из черновиков", d => { Find<DirtyPFR>(d).grid.SelectAll(); Dialogs.Click(d, "Выбрать"); });
                // The register re-binds its grid on a timer after the drafts window closed.
                DataGridView grid = Find<PFRexchange>(f).grid;
                // Waits at most five seconds, pumping messages until rows appear. If the grid is
                // still empty after that, the step carries on anyway.
                DateTime end = DateTime.Now.AddSeconds(5);
                while (grid.Rows.Count == 0 && DateTime.Now < end)
                    Application.DoEvents();
            }
            if (fromFile)
                Nested(f, "Из файла", Press("OK"));
            Dialogs.Click(f, "Далее");
        };

        private static readonly Action<Form> CloseReport = Press("Закрыть");

        private IDocumentExchange CreatePFR(string signButton, params Action<Form>[] more)
        {
            // A register step that takes its packs from a file only, then the sign step's button,
            // then any further answers, such as closing a report.
            Run("pfr:CreatePFR", new[] { Register(true, false), Press(signButton) }.Concat(more).ToArray());
            // The last exchange in the repository is taken to be the one just created.
            return Exchanges.GetAll().Last();
        }

        [Fact]
        public void FoldersListPacksAndExchangesWithCountersAndDetails()
        {
            // Adds one draft pack through the template dialog.
            Run("pfr:CreateReportDoc", Press("OK"));
            Tree.Presenter.NavigateTo("docsDirtyNode");
            Assert.Equal("РСВ-1 2012", Assert.IsAssignableFrom<IDocumentPack>(Grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).Name);
            Assert.IsType<DocumentView>(Space("contentSpace"));
            // The folder's text is expected to include the item count in brackets.
            Assert.Equal("Черновики (1)", Tree.GetTreeNodebyName("docsDirtyNode").Text);

            Tree.Presenter.NavigateTo("dirtyDocumentExchangesNode");
            Assert.Equal(0, Grid.Rows.Count);
            // An empty exchange folder leaves the details space showing InformationView.
            Assert.IsType<InformationView>(Space("contentDocumentDetailsSpace"));

            IDocumentExchange doc = CreatePFR("Создать");
            Assert.Same(doc, Grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem);
            TabDocExSpace details = Assert.IsType<TabDocExSpace>(Space("contentDocumentDetailsSpace"));
            Assert.Equal("Пачка РСВ 000-000-000002", details.header.Text);
            // The new exchange's details are expected to show five transaction rows and one pack
            // row, the single file pack.
            Assert.Equal(5, ((GridViewBase)((DeckWorkspace)details.exchange).ActiveSmartPart).grid.Rows.Count);
            Assert.Equal(1, ((GridViewBase)((DeckWorkspace)details.docx).ActiveSmartPart).grid.Rows.Count);
            Assert.Equal("Черновики (1)", Tree.GetTreeNodebyName("dirtyDocumentExchangesNode").Text);
        }

        [Fact]
        public void CreatePFRWrapsTheRegisterPacksIntoADraftExchange()
        {
            Run("pfr:CreateReportDoc", Press("OK"));
            Run("pfr:CreateReportDoc", Press("OK"));

            IDocumentExchange doc = CreatePFR("Создать");
            // The second exchange takes both draft packs and the file.
            Run("pfr:CreatePFR", Register(true, true), Press("Создать"));

            Assert.Equal(new[] { "Черновик", "Черновик" }, Exchanges.GetAll().Select(d => d.State));
            doc = Exchanges.GetAll().Last();
            // Both drafts and the file the import dialog showed, in the register's order.
            Assert.Equal(new[] { "РСВ-1 2012", "РСВ-1 2012", "PFR-700-Y-2010-ORG-000-000-000001-DCK-00002-DPT-000000-DCK-00000.XML" },
                doc.DocumentPack.Select(p => p.Name).OrderByDescending(n => n.StartsWith("РСВ")).ToArray());
            Assert.Equal(new[] { "Cведения ПФР", "Подтверждение от сервера", "Подтверждение получения", "Протокол", "Квитанция о получении протокола" },
                doc.DocumentTransactions.Select(t => t.header));
            // The expected direction of each of the five transactions, in order.
            Assert.Equal(new[] { "Отправлено", "Получено", "Получено", "Получено", "Отправлено" }, doc.DocumentTransactions.Select(t => t.type));
            Assert.All(doc.DocumentTransactions, t => Assert.Equal("Ожидание", t.state));
            Assert.Equal("Непроверен", doc.SignedType);
            // The new exchange is listed in the drafts and selected there.
            Assert.Equal("dirtyDocumentExchangesNode", Tree.GetTreeNodebyName("dirtyDocumentExchangesNode").TreeView.SelectedNode.Name);
            // The new draft is selected, so Signature is expected to be enabled.
            Assert.True(Item("pfr:Signature").Enabled);
        }

        [Fact]
        public void SignStepSignsOrSendsAtOnceOrCancels()
        {
            IDocumentExchange signed = CreatePFR("Создать и подписать", CloseReport);
            // Signing at once is expected to produce a report, which CloseReport closes.
            Assert.Equal("Подписан", signed.State);

            IDocumentExchange sent = CreatePFR("Создать и отправить", CloseReport);
            Assert.Equal("Отправлен/Принят", sent.State);
            // Sending at once is expected to set the start date.
            Assert.NotNull(sent.DateStart);

            Run("pfr:CreatePFR", Register(true, false), Press("Отмена"));
            // Cancelling at the sign step leaves only the two exchanges created above.
            Assert.Equal(2, Exchanges.GetAll().Count());
        }

        [Fact]
        public void QueryFioSnilsIsTheFirstStepOfTheSameChain()
        {
            // The request's first dialog leads straight into the same sign step and report as
            // CreatePFR.
            Run("pfr:CreateQueryFioSnils", Press("Далее"), Press("Создать и подписать"), CloseReport);

            IDocumentExchange doc = Exchanges.GetAll().Single();
            Assert.Equal("Подписан", doc.State);
            Assert.Equal("Запрос на сверку ФИО и СНИЛС", doc.DocType);
            // The request's one pack is expected to be in the "Создан" state, not a draft.
            Assert.Equal("Создан", doc.DocumentPack.Single().State);
            Assert.Equal("Запрос", doc.DocumentTransactions.First().header);
            Assert.Equal("Квитанция о получении ответа", doc.DocumentTransactions.Last().header);
            Assert.Same(doc, Grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem);
        }

        [Fact]
        public void CreateReportDocTakesOnlyTheFirstTemplateAsADraftPack()
        {
            Run("pfr:CreateReportDoc", f =>
            {
                DataGridView grid = Find<CreateReportDoc>(f).grid;
                // Picks a cell off the first template. "OK" then only shows the demo notice, and
                // "Отмена" ends the run with no pack added.
                grid.CurrentCell = grid[1, 2];
                Nested(f, "OK", Press("OK"));   // the demo notice
                Dialogs.Click(f, "Отмена");
            });
            Assert.Empty(Packs.GetAll());

            Run("pfr:CreateReportDoc", Press("OK"));
            // "OK" with the default selection is expected to add one draft pack.
            IDocumentPack pack = Packs.GetDirtyDocumentPack().Single();
            Assert.Equal("РСВ-1 2012", pack.Name);
            Assert.Same(pack, Grid.Rows[0].DataBoundItem);
            // The new pack is selected, so Delete is expected to be enabled.
            Assert.True(Item("pfr:Delete").Enabled);
        }

        [Fact]
        public void ImportAddsThePackTheDialogShows()
        {
            // Cancelling ImportFile is expected to add nothing.
            Run("pfr:ImportFile", Press("Отмена"));
            Assert.Empty(Packs.GetAll());

            string shown = null;
            // The name in the import grid's first cell is captured before confirming, so it can be
            // compared with the stored pack.
            Run("pfr:ImportPFR", f => { shown = (string)Find<DataGridView>(f)[0, 0].Value; Dialogs.Click(f, "OK"); });

            IDocumentPack pack = Packs.GetDirtyDocumentPack().Single();
            Assert.Equal(shown, pack.Name);
            Assert.Same(pack, Grid.Rows[0].DataBoundItem);
        }

        [Fact]
        public void MailRunsTakeAnExchangeThroughItsStates()
        {
            IDocumentExchange doc = CreatePFR("Создать");
            IDocumentExchange other = CreatePFR("Создать");

            // Signature is expected to sign only doc, leaving other as a draft.
            Run("pfr:Signature", CloseReport);
            Assert.Equal("Подписан", doc.State);
            Assert.Equal("Черновик", other.State);
            // SignatureAll is expected to sign the remaining draft as well.
            Run("pfr:SignatureAll", CloseReport);
            Assert.Equal("Подписан", other.State);

            // A signed selection starts the signed exchanges; nothing is sent yet.
            Run("pfr:SendMail", CloseReport);
            Assert.All(Exchanges.GetAll(), d => Assert.Equal("Отправлен/Принят", d.State));
            Assert.All(doc.DocumentTransactions, t => Assert.Equal("Ожидание", t.state));

            // Send the data, then receive the three replies; the receipt still waits.
            Run("pfr:ExchangeMail", CloseReport);
            // ExchangeMail is expected to send the outgoing data and receive the three replies.
            // The final outgoing receipt keeps waiting.
            Assert.Equal(new[] { "Отправлено", "Получено", "Получено", "Получено", "Ожидание" }, doc.DocumentTransactions.Select(t => t.state));
            Assert.Equal("Отправлен/Принят", doc.State);
            Run("pfr:ReceiveMail", CloseReport);
            // ReceiveMail is expected to leave the state as it is, because the receipt is still
            // waiting.
            Assert.Equal("Отправлен/Принят", doc.State);

            Run("pfr:SendMail", CloseReport);
            // A second SendMail is expected to send the receipts and finish both exchanges.
            Assert.All(Exchanges.GetAll(), d => Assert.Equal("Завершен", d.State));
            Assert.All(doc.DocumentTransactions, t => Assert.NotNull(t.createDate));
            // After the run, the grid is expected to show the done folder, which holds both
            // exchanges.
            Assert.Equal(2, Grid.Rows.Count);   // the done folder
        }

        [Fact]
        public void DeleteAndRestoreExchangesAndPacksInTwoStages()
        {
            IDocumentExchange doc = CreatePFR("Создать");
            // The first confirmed delete only marks the exchange "Удален", and the grid is
            // expected to show it in the deleted folder.
            Run("pfr:Delete", Press("Yes"));
            Assert.Equal("Удален", doc.State);
            Assert.Same(doc, Grid.Rows[0].DataBoundItem);
            Run("pfr:Restore", Press("Yes"));
            Assert.Equal("Черновик", doc.State);
            // Answering "No" leaves the state unchanged.
            Run("pfr:Delete", Press("No"));
            Assert.Equal("Черновик", doc.State);
            Run("pfr:Delete", Press("Yes"));
            // A second confirmed delete of an item already marked "Удален" removes it from the
            // repository.
            Run("pfr:Delete", Press("Yes"));
            Assert.Empty(Exchanges.GetAll());

            Run("pfr:CreateReportDoc", Press("OK"));
            IDocumentPack pack = Packs.GetAll().Single();
            Run("pfr:Delete", Press("Yes"));
            // Packs are expected to follow the same two stages: marked deleted first, then
            // removed.
            Assert.Same(pack, Packs.GetDeletedDocumentPack().Single());
            Assert.Same(pack, Grid.Rows[0].DataBoundItem);
            Run("pfr:Restore", Press("Yes"));
            Assert.Same(pack, Packs.GetDirtyDocumentPack().Single());
            Run("pfr:Delete", Press("Yes"));
            Run("pfr:Delete", Press("Yes"));
            Assert.Empty(Packs.GetAll());
        }

        [Fact]
        public void CommandsWithNoCodeShowTheDemoNotice()
        {
            foreach (string id in new[] { "pfr:CreateLetter", "pfr:CreateTerminal", "pfr:ImportFolder", "pfr:Verification",
                                          "pfr:Reply", "pfr:Processing", "pfr:ReceiveMailForAllConnect" })
            {
                string caption = null;
                // Each command is expected to show one notice with this caption, answered with
                // "OK".
                Run(id, f => { caption = f.Text; Dialogs.Click(f, "OK"); });
                Assert.Equal("Электронный документооборот", caption);
            }
        }

        [Fact]
        public void ToolStripEnablesCommandsByFolderAndSelection()
        {
            // Signature is disabled while no draft exchange is selected.
            Assert.False(Item("pfr:Signature").Enabled);   // the drafts are empty
            // SignatureAll has no registered rule, so it stays enabled.
            Assert.True(Item("pfr:SignatureAll").Enabled);  // never registered

            IDocumentExchange doc = CreatePFR("Создать");
            Assert.True(Item("pfr:Signature").Enabled && Item("pfr:Delete").Enabled);
            Assert.False(Item("pfr:Restore").Enabled);

            Tree.Presenter.NavigateTo("docsRootNode");
            // The root node has no rule for Signature or Delete.
            Assert.False(Item("pfr:Signature").Enabled || Item("pfr:Delete").Enabled);

            Tree.Presenter.NavigateTo("dirtyDocumentExchangesNode");
            Run("pfr:Signature", CloseReport);
            // The signed exchange has left the drafts folder, so nothing is selected there and all
            // three commands are off.
            Assert.False(Item("pfr:Signature").Enabled || Item("pfr:Delete").Enabled || Item("pfr:Restore").Enabled);

            // The state is set directly; the navigation that follows makes the deleted folder list
            // the exchange and select it.
            doc.State = "Удален";
            Tree.Presenter.NavigateTo("deletedDocumentExchangesNode");
            Assert.True(Item("pfr:Delete").Enabled && Item("pfr:Restore").Enabled);
            Assert.False(Item("pfr:Signature").Enabled);
        }
    }
}
