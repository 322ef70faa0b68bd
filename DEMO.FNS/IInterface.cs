/*
 * View and presenter contracts for the composite UI. A generic presenter receives its view through
 * SetView, and the views expose grids, tab workspaces or a web browser for presenters to fill.
 */
using CompositeUI;

using System.Windows.Forms;

namespace DEMO.FNS
{
    public interface IViewPresenter<T>
    {
        void SetView(T view);
    }

    public interface IContentView
    {
        IWorkspace gridView { get; }
        IWorkspace tabControl { get; }
    }

    public interface IHistoryView
    {
        DataGridView grid { get; }
    }

    public interface IDocumentExchangeDetailsViewPresenter 
    {
        IWorkspace tabControlDocEx { get; }
        IWorkspace tabControlHisDoc { get; }
    }

    public interface IZaprosNP {

        WebBrowser webBrowser { get; set; }
    }

}
