using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CompositeUI
{
    /// <summary>
    /// Workspace that stacks its smart parts like cards: the one shown last fills it, the others
    /// stay listed (and hidden) until they are closed.
    /// </summary>
    public class DeckWorkspace : Panel, IWorkspace
    {
        private readonly List<object> _smartParts = new List<object>();

        public object ActiveSmartPart { get; private set; }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return _smartParts.AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Control control = (Control)smartPart;
            if (!_smartParts.Contains(control))
                _smartParts.Add(control);
            // A view may have been moved into a dialog meanwhile: it comes back here.
            if (control.Parent != this)
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            // Set first: a view whose window is made here may already look for the active one.
            ActiveSmartPart = control;
            foreach (Control other in Controls)
                other.Visible = other == control;
            control.BringToFront();
        }

        public void Close(object smartPart)
        {
            Control control = (Control)smartPart;
            _smartParts.Remove(control);
            if (control.Parent == this)
                Controls.Remove(control);
            if (ActiveSmartPart == control)
                ActiveSmartPart = _smartParts.Count > 0 ? _smartParts[_smartParts.Count - 1] : null;
        }
    }
}
