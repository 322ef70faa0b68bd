using System;

namespace DEMO.Utility
{
    /// <summary>
    /// Marks a public parameterless method of a module as the handler of a command id; the module
    /// base binds it to the menu and tool-strip items that carry the same id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandId)
        {
            CommandId = commandId;
        }

        public string CommandId { get; private set; }
    }
}
