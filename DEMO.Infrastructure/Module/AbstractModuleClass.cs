using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using CompositeUI;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Base of a module (one tab of the shell). The shell creates the module, calls Initialize
    /// once (AfterInit, then the menu and tool strip with their [CommandHandler] methods bound) and
    /// Run each time the tab is selected. LoadViews is the module's own business. The locator handed
    /// in is the module's own (see MainForm), so its events and registrations stay in the module.
    /// </summary>
    public abstract class AbstractModuleClass
    {
        //имена для обращения к табу: меню, стрипу, дереву и рабочей области
        protected string menuName;
        protected string toolStripName;
        protected string treeViewName;
        protected string contentViewName;
        protected IEventAggregator _eventAgregator;

        private readonly IServiceLocator _serviceLocator;
        private bool _nodeSelected;

        protected AbstractModuleClass(IServiceLocator serLoc)
        {
            _serviceLocator = serLoc;
            _eventAgregator = serLoc.GetService<IEventAggregator>();
            _eventAgregator.GetSubscription<EventArgs<TreeNode>>().Subscribe((sender, e) => _nodeSelected = true);
        }

        public IServiceLocator Services
        {
            get { return _serviceLocator; }
        }

        public MenuStrip Menu { get; private set; }

        public ToolStrip ToolStrip { get; private set; }

        public void Initialize()
        {
            AfterInit();
            Dictionary<string, MethodInfo> handlers = new Dictionary<string, MethodInfo>();
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (CommandHandlerAttribute attribute in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                    handlers[attribute.CommandId] = method;

            Menu = new MenuStrip { Name = menuName };
            foreach (MenuItemXml item in LoadMenu<MenuXml>(GetMenuName()).Items)
                Menu.Items.Add(CreateItem(item, handlers, new ToolStripMenuItem()));
            ToolStrip = new ToolStrip { Name = toolStripName };
            foreach (MenuItemXml item in LoadMenu<MenuXml>(GetToolStripName()).Items)
                ToolStrip.Items.Add(CreateItem(item, handlers, item.Items.Count > 0 ? (ToolStripDropDownItem)new ToolStripDropDownButton() : null));
        }

        /// <summary>
        /// Where ContinuesRun selects no folder itself, the folder the tree highlights is selected
        /// again, so the list and details show it as a click on it would.
        /// </summary>
        public void Run()
        {
            _nodeSelected = false;
            ContinuesRun();
            DeckWorkspace treeSpace = (DeckWorkspace)_serviceLocator.GetService<IWorkSpaceLocator>().GetWorkSpace("treeViewWorkSpace");
            NavigationTreeView tree = treeSpace.ActiveSmartPart as NavigationTreeView;
            if (!_nodeSelected && tree != null && tree.SelectedNode != null)
                tree.Presenter.OnNodeSelected(tree.SelectedNode);
        }

        protected abstract void AfterInit();
        protected abstract void ContinuesRun();
        protected abstract void LoadViews();
        protected abstract string GetMenuName();
        protected abstract string GetToolStripName();

        protected T LoadMenu<T>(string resourceName)
        {
            using (Stream stream = _serviceLocator.GetService<IResourceService>().GetStream(resourceName))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        /// <summary>
        /// Builds one item; container is the drop-down item to fill, or null for a tool-strip
        /// button. The item's Name is its command id.
        /// </summary>
        private ToolStripItem CreateItem(MenuItemXml xml, Dictionary<string, MethodInfo> handlers, ToolStripDropDownItem container)
        {
            if (xml.Text == "-")
                return new ToolStripSeparator();
            ToolStripItem item = container ?? (ToolStripItem)new ToolStripButton();
            item.Text = xml.Text;
            foreach (MenuItemXml child in xml.Items)
                container.DropDownItems.Add(CreateItem(child, handlers, new ToolStripMenuItem()));
            if (!string.IsNullOrEmpty(xml.Command))
            {
                item.Name = xml.Command;
                _serviceLocator.GetService<ICommandLocator>().Register(xml.Command, item);
                MethodInfo method;
                if (handlers.TryGetValue(xml.Command, out method))
                {
                    Action handler = (Action)Delegate.CreateDelegate(typeof(Action), this, method);
                    item.Click += (sender, e) => handler();
                }
            }
            return item;
        }
    }
}
