// Stand-in for the Unity.ServiceLocation package, which the package registry does not serve:
// a CommonServiceLocator adapter that resolves from a Unity container.
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace Unity.ServiceLocation
{
    /// <summary>
    /// Unityコンテナから型を解決するサービスロケーターです。
    /// </summary>
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _container;

        public UnityServiceLocator(IUnityContainer container)
        {
            this._container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return this._container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return this._container.ResolveAll(serviceType);
        }
    }
}
