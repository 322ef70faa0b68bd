/*
 * On every RepaintEventArgs, recounts the documents of five folders from the repository and writes
 * each count into the caption of the matching tree node, bolding the folders that are not empty.
 * The constructor resolves the tree and the repository once and subscribes Repaint, so counts
 * change only when that event is published.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DEMO.EDO.Events;
using DEMO.EDO.Repository;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.EDO.Services
{
    /// <summary>
    /// Keeps each document folder's caption showing its document count, refreshed whenever a
    /// RepaintEventArgs is published.
    /// </summary>
    public class TreeViewPainter
    {
        private IServiceLocator _serLoc;
        private IEDODocumentRepository _repository;
        private ICompositeTreeView _compositeTreeView;
        private TreeNode _treeNode;
        private Font _deafultFont;
        private Font _boldFont;

        public TreeViewPainter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _compositeTreeView = _serLoc.GetService<ICompositeTreeView>();
            _repository = serLoc.GetService<IEDODocumentRepository>();
            _deafultFont = new Font("Microsoft Sans Serif", 8.25f);
            // The bold font derives from the default font, so the two differ only in weight and
            // swapping NodeFont never changes the family or the 8.25 size.
            _boldFont = new Font(_deafultFont, FontStyle.Bold);
            _serLoc.GetService<IEventAggregator>().GetSubscription<RepaintEventArgs>().Subscribe(Repaint);
        }

        private void Repaint(object sender, RepaintEventArgs e)
        {
            // Each query builds a new list only so that it can be counted.
            RefreshCounter("dirtyDocumentsNode", EnumerableCount(_repository.GetDirtyDocument()));
            RefreshCounter("dirtyDocumentsExchangesNode", EnumerableCount(_repository.GetInProcessDocument()));
            RefreshCounter("finishedDocumentExchangesNode", EnumerableCount(_repository.GetDoneDocument()));
            RefreshCounter("deletedDocumentsNode", EnumerableCount(_repository.GetDeletedDocument()));
            RefreshCounter("errorProcessingMessagesNode", EnumerableCount(_repository.GetErrorDocument()));
        }

        /// <summary>A count above zero appends " (n)" and bolds the node; zero restores it.</summary>
        private void RefreshCounter(string nodeKey, int countDocs)
        {
            // _treeNode is overwritten on every call and keeps only the last node handled.
            _treeNode = _compositeTreeView.GetTreeNodebyName(nodeKey);
            if (countDocs > 0)
            {
                // Example: "Drafts (3)" with five documents becomes "Drafts", then "Drafts (5)".
                _treeNode.Text = clearText(_treeNode.Text) + " (" + countDocs.ToString() + ")";
                _treeNode.NodeFont = _boldFont;
            }
            else
            {
                _treeNode.Text = clearText(_treeNode.Text);
                _treeNode.NodeFont = _deafultFont;
            }
        }

        private string clearText(string nodeName)
        {
            // Everything from the first " (" onward is dropped; a caption with no counter comes
            // back unchanged.
            int i = nodeName.IndexOf(" (");
            return i < 0 ? nodeName : nodeName.Substring(0, i);
        }

        private int EnumerableCount(IEnumerable enumerator)
        {
            int count = 0;
            // Counting by enumeration works for any IEnumerable the repository returns.
            foreach (object item in enumerator) count++;
            return count;
        }
    }
}
