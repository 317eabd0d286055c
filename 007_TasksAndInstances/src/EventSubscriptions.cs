/*
 * Looks up subscribers in the Simple Injector container: GetSubscriptions returns the
 * ISubscriber<T> collection that Manager.Configure sets up with Collection.Register.
 */
using SimpleInjector;
using System.Collections.Generic;

namespace TasksAndInstances
{
    public sealed class EventSubscriptions : ISubscriptionService
    {
        #region fields

        private readonly Container container;

        #endregion fields

        #region ctor

        public EventSubscriptions(Container container)
        {
            this.container = container;
        }

        #endregion ctor

        public IEnumerable<ISubscriber<T>> GetSubscriptions<T>() where T : IEvent
        {
            return container.GetAllInstances<ISubscriber<T>>();
        }
    }
}
