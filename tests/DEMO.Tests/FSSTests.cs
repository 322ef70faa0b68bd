/*
 * Drives FSSModule inside a real MainForm shell and answers its modal dialogs the way a user
 * would, then checks the exchanges in the module's repository and the tree node the shell leaves
 * selected. Every menu click that opens a window is preceded by Dialogs.OnNextDialog, which queues
 * the handler for that window. A handler that opens a further window first queues the handler for
 * that window. xUnit builds a new instance for each fact, so each test gets its own shell, module
 * and repository, and the tests assume the repository starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CompositeUI;
using DEMO.FSS;
using DEMO.FSS.Activity;
using DEMO.FSS.Common;
using DEMO.FSS.Repository;
using DEMO.FSS.View;
using DEMO.Infrastructure.Module;
using DEMO.Shell;
using DEMO.Utility;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The FSS jobs through FSSModule as the shell joins it, answered as a user would.</summary>
    public class FSSTests
    {
        private readonly MainForm _shell = new MainForm();
        private readonly FSSModule _module;
        private readonly IFSSDocumentRepository _repository;

        public FSSTests()
        {
            // Single throws unless the shell holds exactly one FSSModule.
            _module = _shell.Modules.OfType<FSSModule>().Single();
            // Selecting the module's tab assumes that tab indexes follow the order of Modules.
            _shell.Tabs.SelectedIndex = _shell.Modules.IndexOf(_module);
            // The repository comes from the module's own services, so tests see the same exchanges
            // the menu commands change.
            _repository = _module.Services.GetService<IFSSDocumentRepository>();
        }

        private object Shown(string workspace)
        {
            // The cast throws if the named workspace is not a DeckWorkspace. The result is
            // whatever smart part that deck shows at the moment of the call.
            return ((DeckWorkspace)_module.Services.GetService<IWorkSpaceLocator>().GetWorkSpace(workspace)).ActiveSmartPart;
        }

        /// <summary>
        /// Tree and Grid look the view up again on each access, so they always reflect the current
        /// selection.
        /// </summary>
        private NavigationTreeView Tree { get { return (NavigationTreeView)Shown("treeViewWorkSpace"); } }

        private DataGridView Grid { get { return ((DocumentView)Shown("contentDocumentSpace")).grid; } }

        private ToolStripItem Item(string command)
        {
            // The command name is looked up in the module's menu, and the item is returned for
            // clicking or for reading Enabled.
            return Dialogs.Item(_module.Menu, command);
        }

        /// <summary>Clicks the item and closes the report it opens.</summary>
        private void Run(string command)
        {
            // The report handler is queued before the click because the click is what shows the
            // report.
            Dialogs.OnNextDialog(report => Dialogs.Click(report, "Закрыть"));
            Item(command).PerformClick();
        }

        /// <summary>fss:CreateDoc: "Далее" on the calculation, then the choice of the sign step.</summary>
        private void Create(string choice)
        {
            // The nesting follows the order the windows appear: the calculation, then the wizard
            // opened by "Далее", then a report. A report handler is queued only for the two
            // choices that sign or send; "Создать" and "Отмена" close the wizard with no report.
            Dialogs.OnNextDialog(declaration =>
            {
                Dialogs.OnNextDialog(wizard =>
                {
                    if (choice == "Создать и подписать" || choice == "Создать и отправить")
                        Dialogs.OnNextDialog(report => Dialogs.Click(report, "Закрыть"));
                    Dialogs.Click(wizard, choice);
                });
                Dialogs.Click(declaration, "Далее");
            });
            Item("fss:CreateDoc").PerformClick();
        }

        [Fact]
        public void FoldersListTheExchangesByStateWithCountsAndDetails()
        {
            // The node is fetched once, before anything is created. The later check on its text
            // shows that the same TreeNode is relabelled in place.
            TreeNode drafts = Tree.Presenter.FindNode("dirtyDocumentExchangesNode");
            // With no exchange selected, the details space shows the information view.
            Assert.IsType<InformationView>(Shown("contentDocumentDetailsSpace"));

            Create("Создать");
            Create("Создать");

            Assert.Equal("Черновики (2)", drafts.Text);
            Assert.Equal(2, Grid.Rows.Count);
            TabDocExSpace details = Assert.IsType<TabDocExSpace>(Shown("contentDocumentDetailsSpace"));
            Assert.Equal("Черновик", details.state.Text);
            Assert.Equal(3, ((DocumentExchangeView)((DeckWorkspace)details.exchange).ActiveSmartPart).grid.Rows.Count);

            Tree.Presenter.NavigateTo("signedDocumentExchangesNode");
            // The signed folder is empty here, so its grid has no rows and the details space goes
            // back to the information view.
            Assert.Equal(0, Grid.Rows.Count);
            Assert.IsType<InformationView>(Shown("contentDocumentDetailsSpace"));
        }

        private IDocumentExchange Only(string state)
        {
            // Assert.Single with a predicate fails unless exactly one exchange has the given
            // state, and it returns that exchange.
            return Assert.Single(_repository.GetAll(), d => d.State == state);
        }

        /// <summary>
        /// The selected node is read from the TreeView that owns the root node, so it names the
        /// node the module navigated to.
        /// </summary>
        private string SelectedNode { get { return Tree.Presenter.FindNode("fssRootNode").TreeView.SelectedNode.Name; } }

        [Fact]
        public void CreateDocSignsOrSendsTheExchangeByTheChoiceOfTheSignStep()
        {
            Create("Создать и подписать");
            Assert.Equal("Подписан", Only("Подписан").DocumentPack[0].State);
            Assert.Equal("signedDocumentExchangesNode", SelectedNode);

            Create("Создать и отправить");
            Assert.NotNull(Only("Отправлен/Принят").DateStart);
            Assert.Equal("processingDocumentExchangesNode", SelectedNode);

            Create("Отмена");
            // "Отмена" adds nothing, so the repository still holds the two earlier exchanges.
            Assert.Equal(2, _repository.GetAll().Count());
        }

        [Fact]
        public void TheCalculationShowsItsPagesAndStoresADraftWhenSaved()
        {
            // The image is cleared inside the handler before "Раздел 1" is clicked, so a non-null
            // value proves that the click loaded a page.
            System.Drawing.Image section = null;
            Dialogs.OnNextDialog(declaration =>
            {
                PictureBox page = declaration.Controls.OfType<DeclarationView>().Single().pictureBox;
                page.Image = null;
                Dialogs.Click(declaration, "Раздел 1");
                section = page.Image;
                Dialogs.Click(declaration, "Сохранить");
            });
            Item("fss:CreateDoc").PerformClick();
            Assert.NotNull(section);
            Assert.Equal("Черновик", Only("Черновик").DocumentPack[0].State);

            // Closed without saving: nothing is made.
            Dialogs.OnNextDialog(declaration => declaration.Close());
            Item("fss:CreateDoc").PerformClick();
            Assert.Single(_repository.GetAll());
        }

        [Fact]
        public void SignThenExchangeMailTwiceTakeADraftToDone()
        {
            Create("Создать");

            // Signature acts on the selected draft, which is the one Create just made.
            Run("fss:Signature");
            IDocumentExchange doc = Only("Подписан");
            Run("fss:ExchangeMail");
            Assert.Equal("Отправлен/Принят", doc.State);
            Assert.Equal("processingDocumentExchangesNode", SelectedNode);
            Run("fss:ExchangeMail");
            Assert.Equal("Завершен", doc.State);
            Assert.Equal("doneDocumentExchangesNode", SelectedNode);
            // After the second exchange run, no transaction of the exchange is left in "Ожидание".
            Assert.All(doc.DocumentTransactions, t => Assert.NotEqual("Ожидание", t.state));
        }

        [Fact]
        public void SignAllSendAndReceiveTakeAllDraftsToDone()
        {
            Create("Создать");
            Create("Создать");

            Run("fss:SignatureAll");
            // The two drafts move together: all are signed, then all are sent, then all are
            // received.
            Assert.Equal(2, _repository.GetSignatureDocument().Count());
            Run("fss:SendMail");
            Assert.Equal(2, _repository.GetInProcessDocument().Count());
            Run("fss:ReceiveMail");
            Assert.Equal(2, _repository.GetDoneDocument().Count());
            Assert.Equal("Завершенные (2)", Tree.Presenter.FindNode("doneDocumentExchangesNode").Text);
        }

        [Fact]
        public void DeleteTakesTwoStagesAndRestoreMakesADraftAgain()
        {
            Create("Создать");
            IDocumentExchange doc = Only("Черновик");

            // Each Delete and Restore asks for confirmation, and the queued handler answers it.
            Dialogs.OnNextDialog(f => Dialogs.Click(f, "Yes"));
            Item("fss:Delete").PerformClick();
            Assert.Equal("Удален", doc.State);
            Assert.Equal("deletedDocumentExchangesNode", SelectedNode);

            Dialogs.OnNextDialog(f => Dialogs.Click(f, "Yes"));
            Item("fss:Restore").PerformClick();
            Assert.Equal("Черновик", doc.State);

            Dialogs.OnNextDialog(f => Dialogs.Click(f, "Yes"));
            // From "Удален", a confirmed Delete removes the exchange, and "No" leaves it
            // unchanged. The last Yes therefore empties the repository.
            Item("fss:Delete").PerformClick();
            Dialogs.OnNextDialog(f => Dialogs.Click(f, "No"));
            Item("fss:Delete").PerformClick();
            Assert.Equal("Удален", doc.State);
            Dialogs.OnNextDialog(f => Dialogs.Click(f, "Yes"));
            Item("fss:Delete").PerformClick();
            Assert.Empty(_repository.GetAll());
        }

        [Fact]
        public void ImportAndReceiveFromAllConnectionsShowTheDemoNotice()
        {
            // Both commands only show a notice titled "ФСС" and close on "OK". The final check
            // confirms that neither adds an exchange.
            foreach (string command in new[] { "fss:ImportFSS", "fss:ReceiveMailForAllConnect" })
            {
                string text = null;
                Dialogs.OnNextDialog(f => { text = f.Text; Dialogs.Click(f, "OK"); });
                Item(command).PerformClick();
                Assert.Equal("ФСС", text);
            }
            Assert.Empty(_repository.GetAll());
        }

        [Fact]
        public void ToolStripEnablesCommandsByTheStateOfTheSelectedExchange()
        {
            string[] commands = { "fss:Signature", "fss:Delete", "fss:Restore", "fss:Processing" };
            // The result lists the enabled commands in array order, joined by spaces, so each
            // assert checks the exact enabled set.
            Func<string> enabled = () => string.Join(" ", commands.Where(c => Item(c).Enabled));
            Assert.Equal("", enabled());            // no draft to select

            Create("Создать");
            Assert.Equal("fss:Signature fss:Delete", enabled());

            // The state is set on the object itself. Navigating to the matching folder selects the
            // exchange again, and the tool strip is re-evaluated.
            Only("Черновик").State = "Удален";
            Tree.Presenter.NavigateTo("deletedDocumentExchangesNode");
            Assert.Equal("fss:Delete fss:Restore", enabled());

            Only("Удален").State = "Ошибка";
            Tree.Presenter.NavigateTo("errorDocumentExchangesNode");
            Assert.Equal("fss:Processing", enabled());
            Assert.True(Item("fss:SignatureAll").Enabled);   // never registered
        }

        /// <summary>
        /// A message is split at '/'. For example, "Ожидание/Получено" gives the state "Ожидание"
        /// and the type "Получено", which are the last two constructor arguments. A message with no
        /// '/' throws IndexOutOfRangeException. The pack list is empty.
        /// </summary>
        private static DocumentExchange Exchange(string state, params string[] messages)
        {
            // Each message: state/type, e.g. "Ожидание/Получено".
            List<IDocumentTransaction> list = messages.Select(m => (IDocumentTransaction)new DocumentTransaction(
                null, m, null, "Успешно", m.Split('/')[0], m.Split('/')[1])).ToList();
            return new DocumentExchange("2014", "За 9 месяцев", DateTime.Now, DateTime.Now, DateTime.Now, state,
                "Непроверен", list, new List<IDocumentPack>());
        }

        [Fact]
        public void ActivitiesScanOnlyExchangesInProcessingAndFinishThoseNoLongerWaiting()
        {
            DocumentExchange signed = Exchange("Подписан", "Ожидание/Отправлено", "Ожидание/Получено");
            DocumentExchange processing = Exchange("Отправлен/Принят", "Ожидание/Отправлено", "Ожидание/Получено", "Ожидание/Отправлено");
            // Both exchanges go to one SendActivity. Only the one in "Отправлен/Принят" has its
            // messages scanned, while the signed one only changes state.
            SendActivity send = new SendActivity(new[] { signed, processing }, _module.Services);
            send.Run();

            // The signed one starts processing, its own message waits for the next run.
            Assert.Equal("Отправлен/Принят", signed.State);
            Assert.Equal("Ожидание", signed.DocumentTransactions[0].state);
            // The scan stops at the first waiting message of the other kind.
            Assert.Equal(new[] { "Отправлено", "Ожидание", "Ожидание" }, processing.DocumentTransactions.Select(t => t.state));
            Assert.Contains("Сообщений для отправки: 2", send.processing);

            DocumentExchange draft = Exchange("Черновик", "Ожидание/Получено", "Отправлено/Отправлено");
            // The receive run works on processing as the send run left it. Its second message, of
            // type "Получено", is now the one taken.
            ReceiveActivity receive = new ReceiveActivity(new[] { processing, draft }, _module.Services);
            receive.Run();
            Assert.Equal("Получено", processing.DocumentTransactions[1].state);
            Assert.Equal("Отправлен/Принят", processing.State);   // its last message still waits
            // Not scanned, yet finished: its last message does not wait.
            Assert.Equal("Ожидание", draft.DocumentTransactions[0].state);
            Assert.Equal("Завершен", draft.State);
        }

        [Fact]
        public void RepositoryFiltersMatchTheStateExactly()
        {
            // The last two entries match no filter exactly. The lowercase "черновик" shows that
            // the match is case-sensitive, because GetDirtyDocument returns only "Черновик".
            string[] states = { "Черновик", "Подписан", "Отправлен/Принят", "Завершен", "Удален", "Ошибка", "Импортироован", "черновик" };
            foreach (string state in states)
                _repository.Add(Exchange(state, "Отправлено/Отправлено"));
            Func<IEnumerable<IDocumentExchange>, string> states1 = list => string.Join(",", list.Select(d => d.State));

            Assert.Equal("Черновик", states1(_repository.GetDirtyDocument()));
            Assert.Equal("Подписан", states1(_repository.GetSignatureDocument()));
            Assert.Equal("Отправлен/Принят", states1(_repository.GetInProcessDocument()));
            Assert.Equal("Завершен", states1(_repository.GetDoneDocument()));
            Assert.Equal("Удален", states1(_repository.GetDeletedDocument()));
            Assert.Equal("Ошибка", states1(_repository.GetErrorDocument()));
            // All eight exchanges are kept, including the two that no filter returns.
            Assert.Equal(8, _repository.GetAll().Count());
        }
    }
}
