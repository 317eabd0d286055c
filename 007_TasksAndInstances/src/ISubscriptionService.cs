/*
 * Declares a lookup that returns the subscribers for one IEvent type as a sequence.
 */
namespace TasksAndInstances
{
    using System.Collections.Generic;

    public interface ISubscriptionService
    {
        IEnumerable<ISubscriber<T>> GetSubscriptions<T>() where T : IEvent;
    }
}
