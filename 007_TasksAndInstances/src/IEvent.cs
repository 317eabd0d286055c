namespace TasksAndInstances
{
    /// <summary>
    /// Marks a type as an event that can be published to its subscribers.
    /// </summary>
    public interface IEvent
    {
    }
}
