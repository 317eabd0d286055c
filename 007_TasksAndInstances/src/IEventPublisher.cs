/*
 * Declares publishing of an event, limited to reference types implementing IEvent.
 */
namespace TasksAndInstances
{
    public interface IEventPublisher
    {
        void Publish<T>(T eventMessage) where T : class, IEvent;
    }
}
