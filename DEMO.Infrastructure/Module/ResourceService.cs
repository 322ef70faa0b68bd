/*
 * Opens manifest resource streams from the one assembly given at construction. A missing name
 * raises FileNotFoundException instead of returning null, and the caller disposes the stream it
 * gets.
 */
using System.IO;
using System.Reflection;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Reads the embedded resources (tree, menu and tool-strip XML) by manifest name.</summary>
    public interface IResourceService
    {
        Stream GetStream(string resourceName);
    }

    public class ResourceService : IResourceService
    {
        private readonly Assembly _assembly;

        public ResourceService(Assembly assembly)
        {
            _assembly = assembly;
        }

        public Stream GetStream(string resourceName)
        {
            Stream stream = _assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                throw new FileNotFoundException("Ресурс не найден: " + resourceName);
            return stream;
        }
    }
}
