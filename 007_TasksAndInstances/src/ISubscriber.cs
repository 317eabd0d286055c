/*
 * Declares a handler that receives events of one IEvent type through Handle.
 */
namespace TasksAndInstances
{
    public interface ISubscriber<TEvent> where TEvent : IEvent
    {
        void Handle(TEvent eventMessage);
    }
}
