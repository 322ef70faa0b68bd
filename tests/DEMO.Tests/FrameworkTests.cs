/*
 * Tests the shared module infrastructure through the services a MainForm registers, with a fresh
 * shell for each test. ProbeModule gets its services from CreateModuleServices, builds its menu,
 * tool strip and navigation tree from embedded XML, and counts clicks on one command.
 * ProbeToolStrip reads its enable rules from an Items dictionary that a test changes before each
 * Refresh. The remaining tests drive the event aggregator, the show service and a DeckWorkspace
 * directly. Dialogs clicks items and answers modal windows as they appear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CompositeUI;
using DEMO.Infrastructure.Module;
using DEMO.Services;
using DEMO.Shell;
using DEMO.Utility;
using DEMO.Utility.Services;
using Xunit;

namespace DEMO.Tests
{
    /// <summary>The shared rules every module rests on, through the services as the shell registers them.</summary>
    public class FrameworkTests
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each test, so every test gets its own shell
        /// and services.
        /// </summary>
        private readonly MainForm _shell = new MainForm();

        /// <summary>A module of the shell's kind over EDO's real tree and menu XML.</summary>
        private class ProbeModule : AbstractModuleClass
        {
            /// <summary>
            /// AfterInit needs this to build the tree presenter, because the base constructor does
            /// not hand it on.
            /// </summary>
            private readonly IServiceLocator _serLoc;
            /// <summary>
            /// Filled by the handler attached in AfterInit, one name per selection event, in the
            /// order the events arrive.
            /// </summary>
            public readonly List<string> Selected = new List<string>();
            /// <summary>
            /// Counts calls to OnCreate; a menu click and a tool strip click both add to it.
            /// </summary>
            public int Created;
            /// <summary>
            /// Stays null until Initialize has run AfterInit.
            /// </summary>
            public NavigationTreeView Tree;

            /// <summary>
            /// The base fields menuName and toolStripName are set before CreateModule calls
            /// Initialize.
            /// </summary>
            public ProbeModule(IServiceLocator serLoc) : base(serLoc)
            {
                _serLoc = serLoc;
                menuName = "menuProbe";
                toolStripName = "toolStripProbe";
            }

            protected override void AfterInit()
            {
                // The tree XML is loaded by its embedded resource name. Any node name the tests
                // navigate to, such as dirtyDocumentsNode, has to exist in that resource.
                NavigationTreeViewPresenter presenter = new NavigationTreeViewPresenter(_serLoc,
                    LoadMenu<TreeViewXml>("DEMO.Resources.Common.TreeViewXML.edoTreeViewXML.xml"));
                // The handler is attached before the NavigationTreeView wraps the presenter.
                presenter.NavigationTreeNodeSelected += (sender, e) => Selected.Add(e.Data.Name);
                Tree = new NavigationTreeView(presenter);
            }

            protected override void ContinuesRun() { }
            protected override void LoadViews() { }
            /// <summary>
            /// The menu resource supplies every item the tests look up, including edo:Create,
            /// edo:Letter, edo:Delete and edo:Restore.
            /// </summary>
            protected override string GetMenuName() { return "DEMO.Resources.Common.MenuXML.menuedo.xml"; }
            protected override string GetToolStripName() { return "DEMO.Resources.Common.ToolStripXML.toolStripedo.xml"; }

            /// <summary>
            /// The first test expects both the menu item and the tool strip item with this id to
            /// reach this method.
            /// </summary>
            [CommandHandler("edo:Create")]
            public void OnCreate() { Created++; }
        }

        /// <summary>
        /// Registers enable rules for commands against tree node names. Its SelectedNode comes from
        /// a test-owned locator rather than from a real tree.
        /// </summary>
        private class ProbeToolStrip : AbstractToolStripManagerService
        {
            private readonly IItemLocator _itemLoc;
            public ProbeToolStrip(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc) : base(itemLoc, comLoc, serLoc) { _itemLoc = itemLoc; }
            public override void Register()
            {
                // edo:Delete may be enabled on either node, but only while a "doc" item is present
                // in the locator.
                RegistateCommand(new[] { "dirtyDocumentsNode", "deletedDocumentsNode" }, new[] { "edo:Delete" }, () => _itemLoc.GetItem<string>("doc") != null);
                // edo:Restore is allowed on the deleted node only, with a condition that is always
                // true.
                RegistateCommand("deletedDocumentsNode", new[] { "edo:Restore" }, () => true);
            }
            /// <summary>
            /// The current node is whatever string is stored under "node", so a test switches nodes
            /// by calling Add again.
            /// </summary>
            protected override string SelectedNode { get { return _itemLoc.GetItem<string>("node"); } }
        }

        /// <summary>
        /// A minimal IItemLocator over a dictionary. Add with an existing name replaces the value.
        /// GetItem returns default(T) when the name is missing, which is null for string.
        /// </summary>
        private class Items : IItemLocator
        {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
            /// <summary>
            /// The cast is unchecked, so asking for the wrong type throws InvalidCastException
            /// rather than returning default.
            /// </summary>
            public T GetItem<T>(string name) { object o; return _items.TryGetValue(name, out o) ? (T)o : default(T); }
            public void Add(object item, string name) { _items[name] = item; }
            public void Remove(string name) { _items.Remove(name); }
        }

        private ProbeModule CreateModule()
        {
            // Initialize must run before Menu, ToolStrip or Tree are used, because AfterInit is
            // what sets Tree.
            ProbeModule module = new ProbeModule(_shell.CreateModuleServices());
            module.Initialize();
            return module;
        }

        [Fact]
        public void CommandHandlerIsBoundToTheItemsOfTheEmbeddedMenuXml()
        {
            ProbeModule module = CreateModule();

            Dialogs.Item(module.Menu, "edo:Create").PerformClick();
            Dialogs.Item(module.ToolStrip, "edo:Create").PerformClick();

            // One click through the menu plus one through the tool strip gives a count of 2.
            Assert.Equal(2, module.Created);
            // An id with no handler in the module gets an item that does nothing.
            Dialogs.Item(module.Menu, "edo:Letter").PerformClick();
            Assert.Equal(2, module.Created);
        }

        [Fact]
        public void NavigateToRaisesTheEventAtOnceAlsoForTheSelectedNode()
        {
            ProbeModule module = CreateModule();

            module.Tree.Presenter.NavigateTo("dirtyDocumentsNode");
            // Navigating again to the node that is already selected is expected to raise the event
            // a second time.
            module.Tree.Presenter.NavigateTo("dirtyDocumentsNode");
            // An unknown node name is expected to raise nothing, so only the two
            // dirtyDocumentsNode entries are recorded.
            module.Tree.Presenter.NavigateTo("noSuchNode");

            Assert.Equal(new[] { "dirtyDocumentsNode", "dirtyDocumentsNode" }, module.Selected);
        }

        [Fact]
        public void CompositeTreeViewSearchesTheTreeShownNow()
        {
            ProbeModule module = CreateModule();
            ICompositeTreeView composite = _shell.Services.GetService<ICompositeTreeView>();
            // Before the module's tree is shown, the composite view searches a different tree, so
            // the two lookups return different node instances.
            Assert.NotSame(module.Tree.Presenter.FindNode("deletedDocumentsNode"), composite.GetTreeNodebyName("deletedDocumentsNode"));

            _shell.Services.GetService<IWorkSpaceLocator>().GetWorkSpace("treeViewWorkSpace").Show(module.Tree);

            // Once the module's tree is in treeViewWorkSpace, both lookups find the same node
            // instance.
            Assert.Same(module.Tree.Presenter.FindNode("deletedDocumentsNode"), composite.GetTreeNodebyName("deletedDocumentsNode"));
        }

        [Fact]
        public void ToolStripEnablesRegisteredCommandsByNodeAndCondition()
        {
            ProbeModule module = CreateModule();
            Items items = new Items();
            // The rules use their own Items locator but the shell's command locator, so Refresh
            // changes the items on the module's menu.
            ProbeToolStrip tsms = new ProbeToolStrip(items, _shell.Services.GetService<ICommandLocator>(), _shell.Services);
            tsms.Register();
            ToolStripItem delete = Dialogs.Item(module.Menu, "edo:Delete");
            ToolStripItem restore = Dialogs.Item(module.Menu, "edo:Restore");
            ToolStripItem create = Dialogs.Item(module.Menu, "edo:Create");

            items.Add("dirtyDocumentsNode", "node");
            tsms.Refresh();
            Assert.False(delete.Enabled);   // the node fits, the condition does not
            Assert.False(restore.Enabled);  // registered for another node only

            items.Add("a document", "doc");
            tsms.Refresh();
            Assert.True(delete.Enabled);
            Assert.False(restore.Enabled);

            // This Add replaces "node"; "doc" is still present from the step above, so both rules
            // now hold.
            items.Add("deletedDocumentsNode", "node");
            tsms.Refresh();
            Assert.True(delete.Enabled);
            Assert.True(restore.Enabled);

            // A node with no registered rule turns both commands off.
            items.Add("finishedDocumentExchangesNode", "node");
            tsms.Refresh();
            Assert.False(delete.Enabled);
            Assert.False(restore.Enabled);
            Assert.True(create.Enabled);    // never registered: left enabled
        }

        /// <summary>
        /// Two separate EventArgs types, so each has its own subscription channel.
        /// </summary>
        private class FirstEvent : System.EventArgs { }
        private class SecondEvent : System.EventArgs { }

        [Fact]
        public void EventsAreDeliveredSynchronouslyOnTheChannelOfTheirType()
        {
            IEventAggregator events = _shell.CreateModuleServices().GetService<IEventAggregator>();
            List<string> log = new List<string>();
            events.GetSubscription<FirstEvent>().Subscribe((sender, e) => log.Add("first 1"));
            events.GetSubscription<FirstEvent>().Subscribe((sender, e) => log.Add("first 2"));
            events.GetSubscription<SecondEvent>().Subscribe((sender, e) => log.Add("second"));
            events.GetSubscription<EventArgs<TreeNode>>().Subscribe((sender, e) => log.Add("node " + e.Data.Name));

            // Both FirstEvent subscribers are expected to run, in the order they subscribed,
            // before Publication returns, which places "published" after them in the log. The
            // SecondEvent subscriber never fires.
            events.Publication(this, new FirstEvent());
            log.Add("published");
            // The generic EventArgs<TreeNode> type gets its own channel, which receives the node
            // it was published with.
            events.Publication<EventArgs<TreeNode>>(this, new EventArgs<TreeNode>(new TreeNode { Name = "n" }));

            Assert.Equal(new[] { "first 1", "first 2", "published", "node n" }, log);
        }

        [Fact]
        public void CloseActiveClosesTheTopMostOfNestedDialogs()
        {
            IShowService show = _shell.Services.GetService<IShowService>();
            IFormStyle style = new FormStyle("Проверка", new Size(300, 200), FormBorderStyle.FixedToolWindow, FormStartPosition.CenterParent);
            UserControl outer = new UserControl();
            UserControl inner = new UserControl();
            List<string> log = new List<string>();
            // When outer's dialog is shown, this handler opens inner from inside it. Show(inner)
            // blocks until inner has closed, so the log line that follows sees the state after
            // inner is gone.
            Dialogs.WhenShown(outer, () =>
            {
                show.Show(inner, style);
                log.Add("inner closed, outer open: " + outer.FindForm().Visible);
                show.CloseActive();
            });
            // CloseActive called from inside inner's dialog is expected to close inner, the
            // top-most dialog, and not outer.
            Dialogs.WhenShown(inner, () => { log.Add("inner open"); show.CloseActive(); });

            show.Show(outer, style);

            Assert.Equal(new[] { "inner open", "inner closed, outer open: True" }, log);
            // The view leaves the dialog undisposed, so a workspace can show it again.
            Assert.False(outer.IsDisposed);
            // The view is expected to be detached from its closed dialog form as well as left
            // undisposed.
            Assert.Null(outer.Parent);
        }

        [Fact]
        public void CloseActiveAlsoClosesAPlainShowDialog()
        {
            Form form = new Form();
            // The form is shown with ShowDialog and never passed to IShowService, yet CloseActive
            // is expected to close it.
            Dialogs.WhenShown(form, () => _shell.Services.GetService<IShowService>().CloseActive());

            form.ShowDialog();

            Assert.False(form.Visible);
        }

        [Fact]
        public void WorkspaceCloseKeepsTheSmartPartForAnotherShow()
        {
            DeckWorkspace space = new DeckWorkspace();
            UserControl first = new UserControl();
            UserControl second = new UserControl();
            space.Show(first);
            space.Show(second);
            // The control shown last becomes the active smart part.
            Assert.Same(second, space.ActiveSmartPart);

            space.Close(second);
            Assert.DoesNotContain(second, space.SmartParts);
            // Close removes the control from the workspace's list but does not dispose it.
            Assert.False(second.IsDisposed);

            space.Show(second);
            // Showing the control again adds it back at the end of the list, after first.
            Assert.Equal(new object[] { first, second }, space.SmartParts);
        }
    }
}
