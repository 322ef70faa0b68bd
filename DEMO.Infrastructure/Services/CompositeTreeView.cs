using System.Windows.Forms;
using CompositeUI;

namespace DEMO.Services
{
    public interface ICompositeTreeView
    {
        TreeNode GetTreeNodebyName(string name);
    }

    /// <summary>Finds nodes in the tree that the tree workspace shows now, i.e. the current module's.</summary>
    public class CompositeTreeView : ICompositeTreeView
    {
        private readonly DeckWorkspace _treeWorkspace;

        public CompositeTreeView(DeckWorkspace treeWorkspace)
        {
            _treeWorkspace = treeWorkspace;
        }

        public TreeNode GetTreeNodebyName(string name)
        {
            ICompositeTreeView tree = _treeWorkspace.ActiveSmartPart as ICompositeTreeView;
            return tree == null ? null : tree.GetTreeNodebyName(name);
        }
    }
}
