using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    using Resources = global::FNS.Properties.Resources;

    /// <summary>The list of documents, as the module's report resource holds it.</summary>
    public class FnsReport : ReceiptViewBase
    {
        public FnsReport()
            : base(Resources.Report_03032014_095025)
        {
            Text = "Список документов";
        }
    }
}
