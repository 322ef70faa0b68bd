/*
 * Builds a module's navigation tree from parsed XML and reports node selections through one event.
 * The presenter owns the TreeNode objects; the view adds them to its TreeView and registers itself
 * through SetView. A user click reaches the presenter through AfterSelect. NavigateTo instead
 * selects the node with the view's flag set, which keeps AfterSelect silent, and then raises the
 * event itself, even when the node was already selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DEMO.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Holds a module's navigation tree built from its XML. NavigateTo selects a node by its Name
    /// and raises NavigationTreeNodeSelected at once, also when that node is already selected.
    /// </summary>
    public class NavigationTreeViewPresenter
    {
        /// <summary>
        /// Root nodes only; their children hang off each node's Nodes collection.
        /// </summary>
        private readonly List<TreeNode> _nodes = new List<TreeNode>();
        private NavigationTreeView _view;

        public event EventHandler<EventArgs<TreeNode>> NavigationTreeNodeSelected;

        public NavigationTreeViewPresenter(IServiceLocator serLoc, TreeViewXml xml)
        {
            foreach (TreeNodeXml node in xml.Nodes)
                _nodes.Add(CreateNode(node));
        }

        public TreeNode[] Nodes
        {
            // A new array on each call, holding the same TreeNode objects that the view adds to
            // its TreeView.
            get { return _nodes.ToArray(); }
        }

        public void SetView(NavigationTreeView view)
        {
            _view = view;
        }

        public TreeNode FindNode(string name)
        {
            // Searches depth-first, root by root, so on duplicate names the first node found in
            // that order wins. Returns null when no node has the name.
            foreach (TreeNode root in _nodes)
            {
                TreeNode node = Find(root, name);
                if (node != null)
                    return node;
            }
            return null;
        }

        public void NavigateTo(string nodeName)
        {
            TreeNode node = FindNode(nodeName);
            // Unknown name: nothing is selected and no event is raised.
            if (node == null)
                return;
            // Without a view, only the event is raised.
            if (_view != null)
                _view.Select(node);
            OnNodeSelected(node);
        }

        internal void OnNodeSelected(TreeNode node)
        {
            if (NavigationTreeNodeSelected != null)
                NavigationTreeNodeSelected(this, new EventArgs<TreeNode>(node));
        }

        private static TreeNode Find(TreeNode node, string name)
        {
            if (node.Name == name)
                return node;
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static TreeNode CreateNode(TreeNodeXml xml)
        {
            TreeNode node = new TreeNode(xml.Text) { Name = xml.Name };
            foreach (TreeNodeXml child in xml.Nodes)
                node.Nodes.Add(CreateNode(child));
            return node;
        }
    }

    public class NavigationTreeView : UserControl, ICompositeTreeView
    {
        private readonly TreeView _tree;
        /// <summary>
        /// True while Select sets the node, so AfterSelect skips the event that NavigateTo raises
        /// itself.
        /// </summary>
        private bool _selecting;

        public NavigationTreeView(NavigationTreeViewPresenter presenter)
        {
            Presenter = presenter;
            // With HideSelection off, the selected node stays highlighted when the tree loses
            // focus.
            _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            _tree.Nodes.AddRange(presenter.Nodes);
            // Every level is shown expanded from the start.
            _tree.ExpandAll();
            // A click raises the event once; a selection made by NavigateTo raises it there.
            _tree.AfterSelect += (sender, e) =>
            {
                if (!_selecting && e.Node != null)
                    Presenter.OnNodeSelected(e.Node);
            };
            Controls.Add(_tree);
            presenter.SetView(this);
        }

        public NavigationTreeViewPresenter Presenter { get; private set; }

        internal TreeNode SelectedNode
        {
            get { return _tree.SelectedNode; }
        }

        public TreeNode GetTreeNodebyName(string name)
        {
            return Presenter.FindNode(name);
        }

        internal void Select(TreeNode node)
        {
            _selecting = true;
            // The finally block resets the flag even if setting SelectedNode throws, so later
            // clicks still raise the event.
            try
            {
                _tree.SelectedNode = node;
            }
            finally
            {
                _selecting = false;
            }
        }
    }
}
