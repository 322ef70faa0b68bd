using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: DEMO.Tests.ResetDialogs]

namespace DEMO.Tests
{
    /// <summary>
    /// Answers modal dialogs the way a user does: a timer waits for the dialog to be open and then
    /// acts on it (clicks its button, closes it). A dialog left open longer than the watchdog
    /// allows is closed, so a broken job fails the test instead of hanging it.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>Runs the action once the control stands on a visible form.</summary>
        public static void WhenShown(Control control, Action action)
        {
            Poll(() => control.FindForm() != null && control.FindForm().Visible, action);
        }

        /// <summary>Runs the action on the next modal form that opens after this call.</summary>
        public static void OnNextDialog(Action<Form> action)
        {
            Form before = TopModal();
            Poll(() => TopModal() != null && TopModal() != before, () => action(TopModal()));
        }

        /// <summary>Clicks the button with this text on the form (or any of its children).</summary>
        public static void Click(Control parent, string text)
        {
            Button button = Find(parent, text);
            Assert.True(button != null, "no button '" + text + "' on " + parent.Text);
            button.PerformClick();
        }

        /// <summary>The item of a menu or tool strip that carries the command id, at any depth.</summary>
        public static ToolStripItem Item(ToolStrip strip, string commandId)
        {
            ToolStripItem item = Find(strip.Items, commandId);
            Assert.True(item != null, "no item " + commandId + " in " + strip.Name);
            return item;
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string commandId)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == commandId)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem found = dropDown == null ? null : Find(dropDown.DropDownItems, commandId);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static Form TopModal()
        {
            FormCollection forms = Application.OpenForms;
            for (int i = forms.Count - 1; i >= 0; i--)
                if (forms[i].Modal && forms[i].Visible)
                    return forms[i];
            return null;
        }

        private static Button Find(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button && child.Text == text)
                    return (Button)child;
                Button found = Find(child, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static readonly List<Timer> _pending = new List<Timer>();

        /// <summary>Drops the answers a previous test queued but never used.</summary>
        public static void Reset()
        {
            foreach (Timer timer in _pending)
                timer.Stop();
            _pending.Clear();
        }

        private static void Poll(Func<bool> ready, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            _pending.Add(timer);
            DateTime deadline = DateTime.Now.AddSeconds(20);
            timer.Tick += (sender, e) =>
            {
                if (ready())
                {
                    timer.Stop();
                    action();
                }
                else if (DateTime.Now > deadline)
                {
                    timer.Stop();
                    Form stuck = TopModal();
                    if (stuck != null)
                        stuck.Close();
                }
            };
            timer.Start();
        }
    }
}

namespace DEMO.Tests
{
    /// <summary>Each test starts with no answer queued by an earlier one.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResetDialogsAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(System.Reflection.MethodInfo methodUnderTest)
        {
            Dialogs.Reset();
        }
    }
}
