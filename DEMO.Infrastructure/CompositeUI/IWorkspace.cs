using System.Collections.ObjectModel;

namespace CompositeUI
{
    /// <summary>
    /// A place on a form that hosts smart parts (views). Show puts one in front, Close takes it
    /// out without disposing it, so the same view can be shown again.
    /// </summary>
    public interface IWorkspace
    {
        void Show(object smartPart);
        void Close(object smartPart);
        ReadOnlyCollection<object> SmartParts { get; }
    }
}
