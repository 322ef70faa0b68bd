/*
 * Keeps per-status counters in the document tree's labels up to date. The constructor subscribes
 * Repaint to RepaintEventArgs. On each event, Repaint counts the documents for each status query
 * and rewrites the matching node's label as "name (count)" in bold, or as the bare name in the
 * regular font when the count is zero.
 */
namespace DEMO.FNS.Services
{
    using System.Windows.Forms;

    using Events;
    using Repository;
    using DEMO.Services;
    using Utility.Services;
    using System.Drawing;

    public class TreeViewPainter
    {
        #region Private Fields
        IServiceLocator _serLoc;
        IFNSDocumentRepository _repository;
        ICompositeTreeView _compositeTreeView;
        /// <summary>
        /// Only holds the node being updated in RefreshCounter, between its lookup and the
        /// assignments.
        /// </summary>
        TreeNode _treeNode;
        Font _deafultFont;
        Font _boldFont;
        #endregion
        #region Constructor

        public TreeViewPainter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
            _compositeTreeView = _serLoc.GetService<ICompositeTreeView>();
            _repository = serLoc.GetService<IFNSDocumentRepository>();
            // Both fonts are created once and shared by every node they are assigned to.
            _deafultFont = new Font("Microsoft Sans Serif", 8.25f);
            _boldFont = new Font(_deafultFont, FontStyle.Bold);

            // No painting happens until a RepaintEventArgs is published; the constructor itself
            // does not refresh the labels.
            _serLoc.GetService<IEventAggregator>().GetSubscription<RepaintEventArgs>().Subscribe(Repaint);
        }
        #endregion

        #region Private Methods

        private void Repaint(object sender, RepaintEventArgs e)
        {
            int count = EnumerableCount(_repository.GetDirtyDocument());
            RefreshCounter("dirtyDocumentsNode", count);

            count = EnumerableCount(_repository.GetSignatureDocument());
            RefreshCounter("signedDocumentsNode", count);

            count = EnumerableCount(_repository.GetOutGoingDocument());
            RefreshCounter("outgoingDocumentsNode", count);

            count = EnumerableCount(_repository.GetSendDocument());
            RefreshCounter("sentDocumentsNode", count);

            count = EnumerableCount(_repository.GetProcessingDocument());
            RefreshCounter("processingDocumentsNode", count);

            count = EnumerableCount(_repository.GetSendDocument());
            RefreshCounter("acceptedDocumentsNode", count);

            count = EnumerableCount(_repository.GetDeletedDocument());
            RefreshCounter("trashDocumentsNode", count);

        }

        /// <summary>
        /// nodeName must name an existing tree node, because the returned node is used without a null
        /// check.
        /// </summary>
        void RefreshCounter(string nodeName, int countDocs)
        {
            // The old suffix is stripped first, so repeated repaints don't stack counts: "Sent
            // (3)" with a count of 5 becomes "Sent" and then "Sent (5)".
            if (countDocs > 0)
            {
                _treeNode = _compositeTreeView.GetTreeNodebyName(nodeName);
                _treeNode.Text = clearText(_treeNode.Text) + " (" + countDocs.ToString() + ")";
                _treeNode.NodeFont = _boldFont;
            }
            else
            {
                _treeNode = _compositeTreeView.GetTreeNodebyName(nodeName);
                _treeNode.Text = clearText(_treeNode.Text);
                _treeNode.NodeFont = _deafultFont;
            }
            
        }

        /// <summary>
        /// Cuts the label at its first " (", so a node whose base name itself contains " (" loses
        /// that part of its name on the first repaint.
        /// </summary>
        string clearText(string nodeName)
        {
            string temp = nodeName;
            if (nodeName.Contains(" ("))
            {
                int startIndex = nodeName.IndexOf(" (");
                temp = nodeName.Substring(0, startIndex);
            }
            return temp;
        }

        /// <summary>
        /// Counts by walking the whole sequence once; the status queries return filled lists, so
        /// this is a plain pass over them.
        /// </summary>
        int EnumerableCount(System.Collections.IEnumerable enumerator)
        {
            int counter = 0;
            foreach (var item in enumerator)
               counter++;

            return counter;
        }

        #endregion
    }
}
