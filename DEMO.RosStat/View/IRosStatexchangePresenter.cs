/*
 * Presenter contract for RosStatexchange: set the document, close the view, or call NotImplement.
 */
namespace DEMO.RosStat.View
{
    public interface IRosStatexchangePresenter
    {
        void SetView(RosStatexchange view);
        void SetDocument();
        void CloseView();
        void NotImplement();
    }
}
