/*
 * Fixed set of the four window settings that ShowService.Show copies onto the form it builds
 * around a view: caption, size, border style and start position. All values are set once in the
 * constructor. PFRModule builds one per dialog, for example 820×510, FixedToolWindow,
 * CenterParent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Utility.Services
{
    /// <summary>How IShowService frames a view: caption, size, border and start position.</summary>
    public interface IFormStyle
    {
        string Caption { get; }
        Size Size { get; }
        FormBorderStyle BorderStyle { get; }
        FormStartPosition StartPosition { get; }
    }

    public class FormStyle : IFormStyle
    {
        public FormStyle(string caption, Size size, FormBorderStyle borderStyle, FormStartPosition startPosition)
        {
            Caption = caption;
            Size = size;
            BorderStyle = borderStyle;
            StartPosition = startPosition;
        }

        public string Caption { get; private set; }
        public Size Size { get; private set; }
        public FormBorderStyle BorderStyle { get; private set; }
        public FormStartPosition StartPosition { get; private set; }
    }
}
