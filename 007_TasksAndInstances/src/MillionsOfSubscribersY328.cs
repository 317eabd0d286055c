namespace TasksAndInstances
{
    // For setting breakpoint only for particular instance
    public class MillionsOfSubscribersY328 : AbstractSubscriber<Dummy<Y>>
    {
        /// <summary>
        /// Empty constructor gives a place to break on creation of this one subscriber alone.
        /// </summary>
        public MillionsOfSubscribersY328()
        {
        }
    }
}
