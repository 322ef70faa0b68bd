using System.Drawing;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Editor of a form: a tool strip with "Добавить файл", the buttons of the form's pages on
    /// the left and the picture of the page shown.
    /// </summary>
    public class DeclarationViewBase : UserControl
    {
        private PictureBox _pictureBox;
        private FlowLayoutPanel _sections;
        private ToolStripButton _addFile;

        public DeclarationViewBase()
        {
            InitializeComponent();
        }

        public PictureBox pictureBox
        {
            get { return _pictureBox; }
        }

        protected Panel SectionPanel
        {
            get { return _sections; }
        }

        protected ToolStripButton AddFileButton
        {
            get { return _addFile; }
        }

        /// <summary>Adds the button of one page of the form.</summary>
        protected Button AddSection(string caption)
        {
            Button button = new Button { Text = caption, Size = new Size(150, 28) };
            _sections.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            _addFile = new ToolStripButton("Добавить файл");
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(_addFile);
            _sections = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 160, FlowDirection = FlowDirection.TopDown };
            _pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            Controls.AddRange(new Control[] { _pictureBox, _sections, strip });
            Size = new Size(800, 560);
        }
    }
}
