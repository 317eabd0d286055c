/*
 * Event type keyed on by the numbered Y and Z subscribers; it keeps object's ToString.
 */
namespace TasksAndInstances
{
    public class Dummy<T> : IEvent where T : Base
    {
        private T something { get; set; }
    }
}
