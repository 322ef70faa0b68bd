/*
 * Keeps captions in the document tree in step with document counts. It subscribes to
 * RepaintEventArgs through the event aggregator when it is constructed. On each event it counts
 * the results of eight repository queries: two from DocumentRepository and six from the RosStat
 * exchange repository. Each count is written into the tree node with the matching name. A node
 * with documents gets " (n)" appended and a bold font. A node with none goes back to its plain
 * caption and the default font.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DEMO.Services;
using DEMO.RosStat.Events;
using DEMO.Utility.Services;
using DEMO.RosStat.Repository;

namespace DEMO.RosStat.Services
{
    public class TreeViewPainter
    {
        private IServiceLocator _serLoc;
        private IRosStatDocumentRepository _repository;
        private DocumentRepository _repositoryDocument;
        private ICompositeTreeView _compositeTreeView;
        private TreeNode _treeNode;
        /// <summary>
        /// Default font; the bold font is derived from it so both share family and size.
        /// </summary>
        private Font _deafultFont;
        private Font _boldFont;
        private IRosStatDocumentPackRepository _repositoryPack;

        public TreeViewPainter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;

            _compositeTreeView = _serLoc.GetService<ICompositeTreeView>();
            _repository = serLoc.GetService<IRosStatDocumentRepository>();
            _repositoryPack = serLoc.GetService<IRosStatDocumentPackRepository>();
            _repositoryDocument = serLoc.GetService<DocumentRepository>();

            _deafultFont = new Font("Microsoft Sans Serif", 8.25f);
            _boldFont = new Font(_deafultFont, FontStyle.Bold);

            // Subscribing here means an instance created before a repaint is published starts
            // updating the tree with no further call.
            _serLoc.GetService<IEventAggregator>().GetSubscription<RepaintEventArgs>().Subscribe(Repaint);
        }

        /// <summary>
        /// Every query is fully enumerated on each repaint just to get its count.
        /// </summary>
        private void Repaint(object sender, RepaintEventArgs e)
        {
            RefreshCounter("dirtyDocumentNode", EnumerableCount(_repositoryDocument.GetDirtyDocument()));

            RefreshCounter("deletedDocumentNode", EnumerableCount(_repositoryDocument.GetDeletedDocument()));

            RefreshCounter("dirtyDocumentExchangesNode", EnumerableCount(_repository.GetDirtyDocument()));

            RefreshCounter("signedDocumentExchangesNode", EnumerableCount(_repository.GetSignatureDocument()));

            RefreshCounter("processingDocumentExchangesNode", EnumerableCount(_repository.GetInProcessDocument()));

            RefreshCounter("doneDocumentExchangesNode", EnumerableCount(_repository.GetDoneDocument()));

            RefreshCounter("deletedDocumentExchangesNode", EnumerableCount(_repository.GetDeletedDocument()));

            RefreshCounter("errorDocumentExchangesNode", EnumerableCount(_repository.GetErrorDocument()));
        }

        /// <summary>
        /// Works the same for either count: clearText removes the old suffix before a new one is
        /// added, so repeated repaints do not pile up. For example, "Drafts (3)" with count 5
        /// becomes "Drafts (5)", and with count 0 becomes "Drafts".
        /// </summary>
        private void RefreshCounter(string nodeKey, int countDocs)
        {
            if (countDocs > 0)
            {
                _treeNode = _compositeTreeView.GetTreeNodebyName(nodeKey);
                _treeNode.Text = clearText(_treeNode.Text) + " (" + countDocs.ToString() + ")";
                _treeNode.NodeFont = _boldFont;
            }
            else
            {
                _treeNode = _compositeTreeView.GetTreeNodebyName(nodeKey);
                _treeNode.Text = clearText(_treeNode.Text);
                _treeNode.NodeFont = _deafultFont;
            }
        }


        /// <summary>
        /// Cuts at the first " (", so a caption such as "Forms (old) (2)" comes back as "Forms",
        /// losing part of its own text.
        /// </summary>
        private string clearText(string nodeName)
        {
            string text = nodeName;
            if (nodeName.Contains(" ("))
            {
                int index = nodeName.IndexOf(" (");
                text = nodeName.Substring(0, index);
            }
            return text;
        }
        /// <summary>
        /// Takes a non-generic IEnumerable so any query result can be counted by walking it item by
        /// item.
        /// </summary>
        private int EnumerableCount(IEnumerable enumerator)
        {
            var count = 0;
            foreach (var item in enumerator) count++;
            return count;
        }
    }
}
