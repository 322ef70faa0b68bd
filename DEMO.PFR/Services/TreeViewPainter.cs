/*
 * On each RepaintEventArgs, recounts eight document sets from the PFR repositories and writes each
 * count into the tree node with the matching name, found in whichever tree the tree workspace
 * shows now. A folder with items gets its bare caption plus the count in parentheses and a bold
 * font; an empty one gets the bare caption and its font reset.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DEMO.PFR.Events;
using DEMO.PFR.Repository;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.PFR.Services
{
    /// <summary>
    /// Keeps the folder counters of the PFR tree in step with the repositories whenever a
    /// RepaintEventArgs is published: "Черновики (2)" in bold, or the bare caption when empty.
    /// </summary>
    public class TreeViewPainter
    {
        private ICompositeTreeView _compositeTreeView;
        private IPFRDocumentRepository _repository;
        private IPFRDocumentPackRepository _repositoryPack;
        private Font _boldFont;

        public TreeViewPainter(IServiceLocator serLoc)
        {
            _compositeTreeView = serLoc.GetService<ICompositeTreeView>();
            _repository = serLoc.GetService<IPFRDocumentRepository>();
            _repositoryPack = serLoc.GetService<IPFRDocumentPackRepository>();
            // One bold font is made once and shared by every counted node.
            _boldFont = new Font(Control.DefaultFont, FontStyle.Bold);
            serLoc.GetService<IEventAggregator>().GetSubscription<RepaintEventArgs>().Subscribe(Repaint);
        }

        private void Repaint(object sender, RepaintEventArgs e)
        {
            RefreshCounter("docsDirtyNode", _repositoryPack.GetDirtyDocumentPack());
            RefreshCounter("docsDeletedNode", _repositoryPack.GetDeletedDocumentPack());
            RefreshCounter("dirtyDocumentExchangesNode", _repository.GetDirtyDocument());
            RefreshCounter("signedDocumentExchangesNode", _repository.GetSignatureDocument());
            RefreshCounter("processingDocumentExchangesNode", _repository.GetInProcessDocument());
            RefreshCounter("doneDocumentExchangesNode", _repository.GetDoneDocument());
            RefreshCounter("deletedDocumentExchangesNode", _repository.GetDeletedDocument());
            RefreshCounter("errorDocumentExchangesNode", _repository.GetErrorDocument());
        }

        private void RefreshCounter(string nodeKey, IEnumerable docs)
        {
            int count = 0;
            // The sets arrive as non-generic IEnumerable, so they are counted by walking them.
            foreach (object doc in docs)
                count++;
            TreeNode node = _compositeTreeView.GetTreeNodebyName(nodeKey);
            // Any earlier counter is stripped first: "Черновики (2)" becomes "Черновики", so a
            // count of 3 gives "Черновики (3)" rather than "Черновики (2) (3)".
            string text = node.Text.Contains(" (") ? node.Text.Substring(0, node.Text.IndexOf(" (")) : node.Text;
            node.Text = count > 0 ? text + " (" + count + ")" : text;
            // A null NodeFont makes the node use the tree's font again.
            node.NodeFont = count > 0 ? _boldFont : null;
        }
    }
}
