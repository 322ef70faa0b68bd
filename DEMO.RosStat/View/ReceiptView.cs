using DEMO.Infrastructure.Module;

namespace DEMO.RosStat.View
{
    /// <summary>The text of a receipt of an exchange.</summary>
    public class ReceiptView : ReceiptViewBase
    {
        public ReceiptView(string text)
            : base(text)
        {
        }
    }
}
