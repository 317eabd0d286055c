/*
 * Delivers one event to every subscriber registered for its exact type. Publish asks the
 * subscription service for the ISubscriber<TEvent> sequence and calls Handle on each subscriber in
 * turn, on the caller's thread.
 */
using System.Linq;

namespace TasksAndInstances
{
    public sealed class EventPublisher : IEventPublisher
    {
        #region fields

        private readonly ISubscriptionService subscriptionService;

        #endregion fields

        #region ctor

        /// <summary>
        ///     Initializes a new instance of the <see cref="EventPublisher" /> class.
        /// </summary>
        /// <param name="subscriptionService">The subscription service.</param>
        public EventPublisher(ISubscriptionService subscriptionService)
        {
            this.subscriptionService = subscriptionService;
        }

        #endregion ctor

        public void Publish<TEvent>(TEvent eventMessage) where TEvent : class, IEvent
        {
            var subscriptions = subscriptionService.GetSubscriptions<TEvent>();
            // ToList resolves every subscriber before the first Handle runs; an exception from one
            // Handle stops the rest and reaches Publish's caller.
            subscriptions.ToList().ForEach(subscriber => PublishToSubscriber(subscriber, eventMessage));
        }

        private void PublishToSubscriber<TEvent>(ISubscriber<TEvent> subscriber, TEvent eventMessage) where TEvent : class, IEvent
        {
            subscriber.Handle(eventMessage);
        }
    }
}
