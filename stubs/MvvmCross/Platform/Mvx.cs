// Stands in for MvvmCross's IoC container (MvvmCross.Platform.Mvx); no registry here serves MvvmCross.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Platform
{
    /// <summary>
    ///     A small IoC container; registering a type again replaces its registration.
    /// </summary>
    public static class Mvx
    {
        private static readonly Dictionary<Type, Func<object>> _registrations = new Dictionary<Type, Func<object>>();

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            _registrations[typeof(TInterface)] = () => instance;
        }

        /// <summary>
        ///     The instance is built at the first Resolve, and the same instance is given after.
        /// </summary>
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var instance = new Lazy<object>(() => IocConstruct(typeof(TType)));
            _registrations[typeof(TInterface)] = () => instance.Value;
        }

        public static T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        private static object Resolve(Type type)
        {
            if (!_registrations.TryGetValue(type, out var factory))
            {
                throw new InvalidOperationException($"Nothing is registered for {type.FullName}.");
            }

            return factory();
        }

        /// <summary>
        ///     Creates the type through its public constructor, resolving each parameter.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors().Single();
            return constructor.Invoke(constructor.GetParameters().Select(parameter => Resolve(parameter.ParameterType)).ToArray());
        }
    }
}
