// Stand-in for CommonServiceLocator.WindsorAdapter, not served: resolves from a Windsor container.
using Castle.Windsor;

namespace CommonServiceLocator.WindsorAdapter
{
    public class WindsorServiceLocator(IWindsorContainer container) : ServiceLocatorImplBase
    {
        protected override object DoGetInstance(Type serviceType, string key) => key == null ? container.Resolve(serviceType) : container.Resolve(key, serviceType);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => container.ResolveAll(serviceType).Cast<object>();
    }
}
