namespace TasksAndInstances
{
    // For setting breakpoint only for particular instance
    public class MillionsOfSubscribersX322 : AbstractSubscriber<Wrapper<X>>
    {
        /// <summary>
        /// Empty constructor gives a place to break on creation of this one subscriber alone.
        /// </summary>
        public MillionsOfSubscribersX322()
        {
        }
    }
}
