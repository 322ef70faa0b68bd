namespace DEMO.Utility
{
    /// <summary>
    /// Named values shared by a module's views and presenters. GetItem returns default(T) for a
    /// name that holds nothing; Add replaces what the name held.
    /// </summary>
    public interface IItemLocator
    {
        T GetItem<T>(string name);
        void Add(object item, string name);
        void Remove(string name);
    }
}
