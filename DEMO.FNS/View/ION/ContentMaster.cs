using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View.ION
{
    /// <summary>Frame of the ION request wizard; the steps are shown in contentSpace.</summary>
    public class ContentMaster : WizardFrameBase, IContentMaster
    {
    }
}
