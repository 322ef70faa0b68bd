/*
 * Shows one receipt text, passed whole to the base view.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.View
{
    public class ReceiptView : ReceiptViewBase
    {
        public ReceiptView(string text)
            : base(text)
        {
        }
    }
}
