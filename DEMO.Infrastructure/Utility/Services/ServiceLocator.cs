/*
 * Holds one service per type and, when a type is missing here, falls back to an optional shared
 * locator. Register keys on the static T and replaces any earlier service of that type, so a
 * service registered as an interface is found only by that interface.
 */
using System;
using System.Collections.Generic;

namespace DEMO.Utility.Services
{
    public class ServiceLocator : IServiceLocator
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly IServiceLocator _shared;

        public ServiceLocator()
        {
        }

        /// <summary>A module's own locator: what it registers stays here, the rest comes from the shared one.</summary>
        public ServiceLocator(IServiceLocator shared)
        {
            _shared = shared;
        }

        public T GetService<T>()
        {
            object service;
            if (_services.TryGetValue(typeof(T), out service))
                return (T)service;
            // Without a shared locator, an unknown type gives default(T): null for reference
            // types.
            return _shared == null ? default(T) : _shared.GetService<T>();
        }

        public void Register<T>(T service)
        {
            _services[typeof(T)] = service;
        }
    }
}
