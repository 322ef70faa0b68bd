/*
 * Keeps node, command and condition registrations. On Refresh it enables or disables every
 * registered command through the command locator, according to the node the subclass reports as
 * selected. Subclasses fill the registrations in Register and supply SelectedNode, and Refresh
 * touches nothing until registrations exist.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility;
using DEMO.Utility.Services;

namespace DEMO.Infrastructure.Module
{
    /// <summary>
    /// Enables a module's commands by tree node and condition. A registered command is enabled on
    /// the current node only when one of its conditions for that node holds; a command that was
    /// never registered is left as it is.
    /// </summary>
    public abstract class AbstractToolStripManagerService : IToolStripManagerService
    {
        private readonly ICommandLocator _comLoc;
        /// <summary>
        /// Distinct command ids in first-registration order. Refresh walks this list, so each
        /// command is set once however many registrations it has.
        /// </summary>
        private readonly List<string> _commands = new List<string>();
        /// <summary>
        /// Holds one entry per node and command pair per call. Registering the same pair twice adds
        /// a second condition, and either one holding enables the command.
        /// </summary>
        private readonly List<Registration> _registrations = new List<Registration>();

        protected AbstractToolStripManagerService(IItemLocator itemLoc, ICommandLocator comLoc, IServiceLocator serLoc)
        {
            _comLoc = comLoc;
        }

        public abstract void Register();

        protected abstract string SelectedNode { get; }

        /// <summary>
        /// Registers the cross product of the arguments: two nodes and three commands give six
        /// entries, all sharing the same canExecute.
        /// </summary>
        protected void RegistateCommand(string[] nodeNames, string[] commandIds, Func<bool> canExecute)
        {
            foreach (string node in nodeNames)
                foreach (string command in commandIds)
                {
                    if (!_commands.Contains(command))
                        _commands.Add(command);
                    _registrations.Add(new Registration { Node = node, Command = command, CanExecute = canExecute });
                }
        }

        protected void RegistateCommand(string nodeName, string[] commandIds, Func<bool> canExecute)
        {
            RegistateCommand(new[] { nodeName }, commandIds, canExecute);
        }

        public void Refresh()
        {
            // Read once, so every command is judged against the same node.
            string node = SelectedNode;
            foreach (string command in _commands)
            {
                bool enabled = false;
                // Only entries that match both the command and the node are evaluated, and the
                // loop stops at the first true one. A node with no entries disables the command
                // without calling any canExecute.
                foreach (Registration registration in _registrations)
                    if (registration.Command == command && registration.Node == node && registration.CanExecute())
                    {
                        enabled = true;
                        break;
                    }
                _comLoc.SetEnabled(command, enabled);
            }
        }

        private class Registration
        {
            public string Node;
            public string Command;
            public Func<bool> CanExecute;
        }
    }
}
