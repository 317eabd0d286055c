namespace TasksAndInstances
{
    // For setting breakpoint only for particular instance
    public class MillionsOfSubscribersY327 : AbstractSubscriber<Dummy<Y>>
    {
        /// <summary>
        /// Empty constructor gives a place to break on creation of this one subscriber alone.
        /// </summary>
        public MillionsOfSubscribersY327()
        {
        }
    }
}
