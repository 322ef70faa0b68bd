using System.Windows.Forms;

namespace DEMO.Utility.Services
{
    public class ShowService : IShowService
    {
        public void Show(object view, IFormStyle style)
        {
            Control control = (Control)view;
            using (Form form = new Form())
            {
                form.Text = style.Caption;
                form.Size = style.Size;
                form.FormBorderStyle = style.BorderStyle;
                form.StartPosition = style.StartPosition;
                form.ShowInTaskbar = false;
                // The view may sit in a workspace: it is moved into the dialog and taken out again
                // before the dialog is disposed, so the module can show it again later.
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.ShowDialog(TopForm());
                form.Controls.Remove(control);
            }
        }

        /// <summary>The form the dialog centres on: the top-most visible one, if any.</summary>
        private static Form TopForm()
        {
            FormCollection forms = Application.OpenForms;
            for (int i = forms.Count - 1; i >= 0; i--)
                if (forms[i].Visible)
                    return forms[i];
            return null;
        }

        public void CloseActive()
        {
            FormCollection forms = Application.OpenForms;
            for (int i = forms.Count - 1; i >= 0; i--)
            {
                if (forms[i].Modal)
                {
                    forms[i].Close();
                    return;
                }
            }
        }
    }
}
