/*
 * Keeps the six state folders of the FSS tree labelled with how many exchanges each one holds. The
 * constructor resolves the tree and the exchange repository and subscribes Repaint to
 * RepaintEventArgs. Each repaint runs one repository filter per folder and hands the result to
 * RefreshCounter, which rewrites that node's label and font. Labels change only when a repaint
 * event is published.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DEMO.FSS.Common;
using DEMO.FSS.Events;
using DEMO.FSS.Repository;
using DEMO.Services;
using DEMO.Utility.Services;

namespace DEMO.FSS.Services
{
    /// <summary>Пишет в папках дерева ФСС число обменов, "Черновики (2)", и выделяет непустые папки.</summary>
    public class TreeViewPainter
    {
        private ICompositeTreeView _compositeTreeView;
        private IFSSDocumentRepository _repository;
        private Font _defaultFont;
        private Font _boldFont;

        public TreeViewPainter(IServiceLocator serLoc)
        {
            _compositeTreeView = serLoc.GetService<ICompositeTreeView>();
            _repository = serLoc.GetService<IFSSDocumentRepository>();
            _defaultFont = new Font("Microsoft Sans Serif", 8.25f);
            // Both fonts are made once and shared by every node. A folder with at least one
            // exchange gets the bold font.
            _boldFont = new Font(_defaultFont, FontStyle.Bold);
            serLoc.GetService<IEventAggregator>().GetSubscription<RepaintEventArgs>().Subscribe(Repaint);
        }

        private void Repaint(object sender, RepaintEventArgs e)
        {
            RefreshCounter("dirtyDocumentExchangesNode", _repository.GetDirtyDocument());
            RefreshCounter("signedDocumentExchangesNode", _repository.GetSignatureDocument());
            RefreshCounter("processingDocumentExchangesNode", _repository.GetInProcessDocument());
            RefreshCounter("doneDocumentExchangesNode", _repository.GetDoneDocument());
            RefreshCounter("deletedDocumentExchangesNode", _repository.GetDeletedDocument());
            RefreshCounter("errorDocumentExchangesNode", _repository.GetErrorDocument());
        }

        private void RefreshCounter(string nodeKey, IEnumerable<IDocumentExchange> docs)
        {
            int count = new List<IDocumentExchange>(docs).Count;
            TreeNode node = _compositeTreeView.GetTreeNodebyName(nodeKey);
            // Text before the first " (" is kept as the base name, so an old count is replaced
            // rather than stacked: "Черновики (2)" with count 3 becomes "Черновики (3)", and with
            // count 0 it becomes "Черновики" in the default font.
            string text = node.Text.Contains(" (") ? node.Text.Substring(0, node.Text.IndexOf(" (")) : node.Text;
            node.Text = count > 0 ? text + " (" + count + ")" : text;
            node.NodeFont = count > 0 ? _boldFont : _defaultFont;
        }
    }
}
