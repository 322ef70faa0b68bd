/*
 * Backs a signing screen: the constructor resolves the verification repository and history
 * manager, SetView fills the grid with every verification record and reads the selected document
 * from the item locator, and SignedDocument runs the injected activity and then closes the active
 * view.
 */
using System.Windows.Forms;
using DEMO.FNS.Activity;
using DEMO.FNS.Common;
using DEMO.FNS.Services;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.FNS.View
{
	public class SignaturePresenter : ISignaturePresenter<ISignature>
	{
		// -- Fields

		private readonly IServiceLocator _serLoc;
		private readonly IItemLocator _itemLoc;

		private ISignature _view;
	    private IShowService _showSer;
		private IStaticRepository<IVerification> _verifRepositiry;

		private IDocument _doc;

	    private IActivity _signAct;

	    private IHistoryManager _hisSer;

		public SignaturePresenter(
			IServiceLocator serLoc,
            IItemLocator itemLoc,
		    IActivity signAct
			)
		{
			_serLoc = serLoc;
			_itemLoc = itemLoc;

		    _signAct = signAct;

			_verifRepositiry = _serLoc.GetService<IStaticRepository<IVerification>>();
		    _hisSer = _serLoc.GetService<IHistoryManager>();
		}

		public void SetView(ISignature view)
		{
			_view = view;

			// The grid is bound to whatever collection GetAll returns.
			_view.grid.DataSource = _verifRepositiry.GetAll();
            _doc = _itemLoc.GetItem<IDocument>("fns:SelectedDocument");
		}

		public void CloseView()
		{
            // The show service is resolved again on each close rather than in the constructor.
            _showSer = _serLoc.GetService<IShowService>();
			_showSer.CloseActive();
		}

        public void SignedDocument()
        {
            // Close only follows a Run that returns, so an exception from the activity leaves the
            // view open.
            _signAct.Run();
            CloseView();
        }
	}
}
