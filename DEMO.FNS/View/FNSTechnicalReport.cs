using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    using Resources = global::FNS.Properties.Resources;

    /// <summary>The technical report, as the module's resource holds it.</summary>
    public class FNSTechnicalReport : ReceiptViewBase
    {
        public FNSTechnicalReport()
            : base(Resources.tmpC60)
        {
            Text = "Технический отчет";
        }
    }
}
