using System;
using System.Collections.Generic;

namespace DEMO.Utility.Services
{
    public class ServiceLocator : IServiceLocator
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public T GetService<T>()
        {
            object service;
            return _services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }

        public void Register<T>(T service)
        {
            _services[typeof(T)] = service;
        }
    }
}
