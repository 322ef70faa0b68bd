/*
 * Presenter that gathers IDocument items from grid cell events into a list, which callers can read
 * back or clear.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using DEMO.FNS.Common;

namespace DEMO.FNS.View
{
    public interface ISelectExchangeMailDocumentPresenter <T>
    {
        void SetView(T view);
        void GetListToExchange(object sender, DataGridViewCellEventArgs e);
        void ClearListToExchange();
        List<IDocument> GetListToExchange();
    }
}
