using System.Drawing;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>A receipt from the tax office, as text or as an image.</summary>
    public class ReceiptView : ReceiptViewBase
    {
        public ReceiptView(string text)
            : base(text)
        {
        }

        public ReceiptView(Image image)
            : base(image)
        {
        }
    }
}
