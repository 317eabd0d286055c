namespace TasksAndInstances
{
    // For setting breakpoint only for particular instance
    public class MillionsOfSubscribersZ332 : AbstractSubscriber<Dummy<Z>>
    {
        /// <summary>
        /// Empty constructor gives a place to break on creation of this one subscriber alone.
        /// </summary>
        public MillionsOfSubscribersZ332()
        {
        }
    }
}
