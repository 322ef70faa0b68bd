using System.Windows.Forms;
using DEMO.Utility.Services;

namespace DEMO.FNS.View.ION
{
    /// <summary>Second step of the ION request wizard; the demo goes no further than it.</summary>
    public class Step_2_Presenter
    {
        private readonly IServiceLocator _serLoc;

        public Step_2_Presenter(IServiceLocator serLoc)
        {
            _serLoc = serLoc;
        }

        public void CloseView()
        {
            _serLoc.GetService<IShowService>().CloseActive();
        }

        public void Nextstep()
        {
            MessageBox.Show("Недоступно в демо версии", "Мастер запроса ИОН-онлайн.", MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
