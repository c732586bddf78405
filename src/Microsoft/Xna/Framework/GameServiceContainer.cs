using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game's service table: objects registered under a type and found again by it.
    /// </summary>
    public class GameServiceContainer : IServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void AddService(Type type, object provider)
        {
            services.Add(type, provider);
        }

        /// <summary>
        /// Null when nothing is registered under the type.
        /// </summary>
        public object GetService(Type serviceType)
        {
            object provider;
            services.TryGetValue(serviceType, out provider);
            return provider;
        }
    }
}
