/*
 * Event type whose ToString, called by every Handle, starts a 1 ms Delay without waiting on it and
 * returns object's type name.
 */
using System.Threading.Tasks;

namespace TasksAndInstances
{
    public class Wrapper<T> : IEvent where T : Base
    {
        private T something { get; set; }

        public override string ToString()
        {
            Task.Delay(1);
            return base.ToString();
        }
    }
}
