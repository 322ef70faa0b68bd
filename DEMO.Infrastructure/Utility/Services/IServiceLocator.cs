namespace DEMO.Utility.Services
{
    /// <summary>Services keyed by type; GetService returns default(T) for a type never registered.</summary>
    public interface IServiceLocator
    {
        T GetService<T>();
        void Register<T>(T service);
    }
}
