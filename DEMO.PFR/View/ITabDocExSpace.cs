using System.Windows.Forms;

using CompositeUI;

namespace DEMO.PFR.View
{
	/// <summary>
	/// Exposes two IWorkspace properties, exchange and docx, alongside a header label.
	/// </summary>
	public interface ITabDocExSpace
	{
        /// <summary>
        /// Workspace exchange - Instance of class IWorkspace
        /// </summary>
        IWorkspace exchange {get;}
        
        IWorkspace docx {get;}

        Label header {get;}
    }
}
