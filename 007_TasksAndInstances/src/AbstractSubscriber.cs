/*
 * Defines subscriber classes whose only work is calling ToString on the event they receive. There
 * are nine fixed subscribers for Wrapper<X>, nine for Wrapper<Y>, and four open generic ones for
 * any Wrapper<T> whose T derives from Base. Manager.Configure finds the concrete classes by
 * scanning and adds the generic ones by hand, and EventPublisher hands each published event to
 * every matching subscriber.
 */
namespace TasksAndInstances
{
    /// <summary>
    /// Handle is not virtual, so subclasses cannot override it; every subscriber here and in the
    /// numbered subscriber classes runs this body.
    /// </summary>
    public abstract class AbstractSubscriber<TEvent> : ISubscriber<TEvent> where TEvent : IEvent
    {
        public void Handle(TEvent eventMessage)
        {
            // The string is discarded, but for a Wrapper event this still runs Wrapper.ToString
            // and its Delay call; a null event throws NullReferenceException here.
            eventMessage.ToString();
        }
    }

    #region wrapper X instances

    public class SubscriberX1 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX2 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX3 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX4 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX5 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX6 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX7 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX8 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class SubscriberX9 : AbstractSubscriber<Wrapper<X>>
    {
    }

    #endregion wrapper X instances

    #region wrapper Y instances

    public class SubscriberY1 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY2 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY3 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY4 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY5 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY6 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY7 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY8 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    public class SubscriberY9 : AbstractSubscriber<Wrapper<Y>>
    {
    }

    #endregion wrapper Y instances

    #region generic subscribers instances

    /// <summary>
    /// GetTypesToRegister skips open generic definitions, which is why Configure appends these four
    /// to its type list itself before the collection registration.
    /// </summary>
    public class Subscriber1<T> : AbstractSubscriber<Wrapper<T>> where T : Base
    {
    }

    public class Subscriber2<T> : AbstractSubscriber<Wrapper<T>> where T : Base
    {
    }

    public class Subscriber3<T> : AbstractSubscriber<Wrapper<T>> where T : Base
    {
    }

    public class Subscriber4<T> : AbstractSubscriber<Wrapper<T>> where T : Base
    {
    }

    #endregion generic subscribers instances
}
