/*
 * Maps each command id to every menu and tool-strip item registered under it, so one call enables
 * or disables them all together.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DEMO.Infrastructure.Module
{
    /// <summary>The menu and tool-strip items of each command id.</summary>
    public interface ICommandLocator
    {
        void Register(string commandId, ToolStripItem item);
        void SetEnabled(string commandId, bool enabled);
    }

    public class CommandLocator : ICommandLocator
    {
        private readonly Dictionary<string, List<ToolStripItem>> _items = new Dictionary<string, List<ToolStripItem>>();

        public void Register(string commandId, ToolStripItem item)
        {
            List<ToolStripItem> items;
            // The first registration of an id creates its list and later ones append, so a command
            // that appears in both the menu and the tool strip keeps both items.
            if (!_items.TryGetValue(commandId, out items))
                _items.Add(commandId, items = new List<ToolStripItem>());
            items.Add(item);
        }

        public void SetEnabled(string commandId, bool enabled)
        {
            List<ToolStripItem> items;
            // An id with no registered items is ignored rather than raising an error.
            if (_items.TryGetValue(commandId, out items))
                foreach (ToolStripItem item in items)
                    item.Enabled = enabled;
        }
    }
}
