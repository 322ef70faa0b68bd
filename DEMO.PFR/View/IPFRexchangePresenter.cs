/*
 * Presenter contract for a PFRexchange view: SetView takes the view, and the other members handle
 * documents and closing.
 */
using CompositeUI;

using DEMO.Resources;

namespace DEMO.PFR.View
{
	public interface IPFRexchangePresenter
	{
		void SetView(PFRexchange view);

		void SetDocument();

		void CloseView();

		void NotImplement();

        void AddDocumentAtFile();

        void AddDocumentAtDirty();
	}
}
