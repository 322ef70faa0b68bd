using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CompositeUI;
using DEMO.EDO;
using DEMO.FNS;
using DEMO.FSS;
using DEMO.Infrastructure.Module;
using DEMO.PFR;
using DEMO.RosStat;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;
using Resource = DEMO.Resources.Properties.Resource;

namespace DEMO.Shell
{
    /// <summary>
    /// Main window: the menu and tool strip of the module in front, a tab per module and the two
    /// workspaces every module shows its views in (treeViewWorkSpace, contentSpace).
    /// </summary>
    public class MainForm : Form
    {
        private readonly List<AbstractModuleClass> _modules = new List<AbstractModuleClass>();
        private Panel _stripHost;
        private TabControl _tabs;
        private Panel _body;
        private DeckWorkspace _treeViewWorkSpace;
        private DeckWorkspace _contentSpace;

        public MainForm()
        {
            InitializeComponent();
            Services = new ServiceLocator();
            WorkSpaceLocator workLoc = new WorkSpaceLocator();
            workLoc.Register("treeViewWorkSpace", _treeViewWorkSpace);
            workLoc.Register("contentSpace", _contentSpace);
            Services.Register<IWorkSpaceLocator>(workLoc);
            Services.Register<IShowService>(new ShowService());
            Services.Register<ICommandLocator>(new CommandLocator());
            Services.Register<IResourceService>(new ResourceService(typeof(Resource).Assembly));
            Services.Register<ICompositeTreeView>(new CompositeTreeView(_treeViewWorkSpace));

            // The modules, one line each, in tab order.
            AddModule("ЭДО", new EDOModule(CreateModuleServices()));
            AddModule("ФНС", new FNSModule(CreateModuleServices()));
            AddModule("ФСС", new FSSModule(CreateModuleServices()));
            AddModule("ПФР", new PFRModule(CreateModuleServices()));
            AddModule("Росстат", new FSGSModule(CreateModuleServices()));

            // The tab control reports a selection only once its window exists.
            IntPtr tabsWindow = _tabs.Handle;
            _tabs.SelectedIndexChanged += (sender, e) => ShowModule();
            ShowModule();
        }

        /// <summary>The services the shell shares: workspaces, show service, commands, resources, tree.</summary>
        public IServiceLocator Services { get; private set; }

        /// <summary>A module's own services: its event aggregator and what it registers; the rest is shared.</summary>
        public IServiceLocator CreateModuleServices()
        {
            IServiceLocator services = new ServiceLocator(Services);
            services.Register<IEventAggregator>(new EventAggregator());
            return services;
        }

        public IList<AbstractModuleClass> Modules
        {
            get { return _modules.AsReadOnly(); }
        }

        public TabControl Tabs
        {
            get { return _tabs; }
        }

        private void AddModule(string caption, AbstractModuleClass module)
        {
            module.Initialize();
            _modules.Add(module);
            _tabs.TabPages.Add(new TabPage(caption) { Tag = module });
        }

        /// <summary>Puts the selected module in front: its strips, the workspaces, then Run.</summary>
        private void ShowModule()
        {
            TabPage page = _tabs.SelectedTab;
            if (page == null)
                return;
            AbstractModuleClass module = (AbstractModuleClass)page.Tag;
            page.Controls.Add(_body);
            _stripHost.Controls.Clear();
            _stripHost.Controls.Add(module.ToolStrip);
            _stripHost.Controls.Add(module.Menu);
            MainMenuStrip = module.Menu;
            module.Run();
        }

        private void InitializeComponent()
        {
            _treeViewWorkSpace = new DeckWorkspace { Dock = DockStyle.Left, Width = 260 };
            _contentSpace = new DeckWorkspace { Dock = DockStyle.Fill };
            _body = new Panel { Dock = DockStyle.Fill };
            _body.Controls.AddRange(new Control[] { _contentSpace, new Splitter { Dock = DockStyle.Left }, _treeViewWorkSpace });
            _tabs = new TabControl { Dock = DockStyle.Fill };
            _stripHost = new Panel { Dock = DockStyle.Top, Height = 50 };
            Controls.Add(_tabs);
            Controls.Add(_stripHost);
            Text = "Электронный документооборот";
            Size = new Size(1100, 720);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
