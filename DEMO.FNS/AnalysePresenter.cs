/*
 * Presenter that resolves the show service once in its constructor, then either closes the active
 * view through it or shows a modal warning box saying the feature is unavailable in the demo.
 */
namespace DEMO.FNS
{
    using System.Windows.Forms;

    using Utility.Services;

    public class AnalysePresenter : IAnalysePresenter<IAnalyse>
    {
        IServiceLocator _serLoc;
        IShowService _showSer;
        public AnalysePresenter(IServiceLocator serLoc)
	    {
            _serLoc = serLoc;
            _showSer = _serLoc.GetService<IShowService>();
	    }
        public void CloseView()
        {
            _showSer.CloseActive();
        }
        public void NotImplement()
        {
            MessageBox.Show("Недоступно в демо версии", "Фельдъегерь 3.0",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
