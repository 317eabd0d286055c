/*
 * Declares 134 subscribers with no members of their own: 45 for Wrapper<X> (X0–X44), 45 for
 * Dummy<Y> (Y0–Y44) and 44 for Dummy<Z> (Z0–Z43). Each inherits AbstractSubscriber's Handle
 * unchanged. Manager.Configure's scan registers every one of them, so they all join ISubscriber
 * collections and are built by Verify whenever the container is rebuilt. Of the events
 * CallTheContainer publishes, only the X classes receive any.
 */
namespace TasksAndInstances
{
    /// <summary>
    /// Being concrete and non-generic, X0 is picked up by GetTypesToRegister with no change to
    /// Configure; adding or renaming such classes needs none either, since the scan matches the
    /// implemented interface, not the name.
    /// </summary>
    public class MillionsOfSubscribersX0 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// Y0 subscribes to Dummy&lt;Y&gt;, not Wrapper&lt;Y&gt;, so a published Wrapper&lt;Y&gt; never
    /// reaches it; that collection holds only the nine SubscriberY classes plus the four generic
    /// ones, 13 in all.
    /// </summary>
    public class MillionsOfSubscribersY0 : AbstractSubscriber<Dummy<Y>>
    {
    }

    /// <summary>
    /// Dummy&lt;Z&gt; has only these Z classes as subscribers, while the Wrapper&lt;Z&gt; that
    /// CallTheContainer publishes in its 24% branch goes to the four generic subscribers alone.
    /// </summary>
    public class MillionsOfSubscribersZ0 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// Each Wrapper&lt;X&gt; publish passes the same wrapper instance to X1 and every other
    /// Wrapper&lt;X&gt; subscriber in list order, so Wrapper.ToString and its Delay call run once
    /// per subscriber, 58 times if all are in the scanned assembly.
    /// </summary>
    public class MillionsOfSubscribersX1 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// For a Dummy event, Handle reaches object's ToString and returns the type name without the
    /// Delay call that Wrapper's override makes.
    /// </summary>
    public class MillionsOfSubscribersY1 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ1 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX2 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY2 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ2 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX3 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY3 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ3 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX4 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY4 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ4 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// Register(type) uses the default transient lifestyle, so every Publish that resolves the
    /// Wrapper&lt;X&gt; collection creates a new instance of each X class, and the up to five
    /// concurrent workers in Manager.Start each get their own subscriber objects.
    /// </summary>
    public class MillionsOfSubscribersX5 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY5 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ5 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX6 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY6 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ6 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX7 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY7 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ7 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX8 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY8 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ8 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// Configure runs Verify after every ten worker runs, and Verify builds and tries each
    /// registration, including every class here, so each class added to this file makes every
    /// rebuild do more work.
    /// </summary>
    public class MillionsOfSubscribersX9 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY9 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ9 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX10 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY10 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ10 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX11 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY11 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ11 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX12 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY12 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ12 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX13 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY13 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ13 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX14 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY14 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ14 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX15 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY15 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ15 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX16 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// Which collection a class joins depends only on the type argument in its base class; with
    /// Wrapper&lt;Y&gt; in place of Dummy&lt;Y&gt;, this class would receive the Wrapper&lt;Y&gt;
    /// events from CallTheContainer's 24% branch.
    /// </summary>
    public class MillionsOfSubscribersY16 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ16 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX17 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY17 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ17 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX18 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY18 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ18 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX19 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY19 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ19 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX20 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY20 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ20 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX21 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY21 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ21 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX22 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY22 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ22 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX23 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY23 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ23 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX24 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY24 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ24 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// Dummy&lt;Y&gt; and Dummy&lt;Z&gt; are distinct closed types, so
    /// ISubscriber&lt;Dummy&lt;Y&gt;&gt; and ISubscriber&lt;Dummy&lt;Z&gt;&gt; are separate
    /// collections, and a Z class never receives a Dummy&lt;Y&gt;.
    /// </summary>
    public class MillionsOfSubscribersX25 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY25 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ25 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX26 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY26 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ26 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX27 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY27 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ27 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX28 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY28 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ28 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX29 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY29 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ29 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX30 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY30 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ30 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX31 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY31 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ31 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// In the Wrapper&lt;X&gt; collection these classes come before Subscriber1&lt;&gt; to
    /// Subscriber4&lt;&gt;, which Configure appends after the scanned types; if any Handle throws,
    /// EventPublisher skips every subscriber after it.
    /// </summary>
    public class MillionsOfSubscribersX32 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY32 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ32 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX33 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY33 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ33 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX34 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY34 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ34 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX35 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY35 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ35 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX36 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY36 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ36 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX37 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY37 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ37 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX38 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY38 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ38 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX39 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY39 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ39 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX40 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY40 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ40 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX41 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY41 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ41 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX42 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY42 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ42 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX43 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY43 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ43 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// X44 is the last Wrapper&lt;X&gt; class here, giving 45; with SubscriberX1–X9 and the four
    /// generic subscribers that makes 45 + 9 + 4 = 58 per Wrapper&lt;X&gt; publish when all are in
    /// the scanned assembly.
    /// </summary>
    public class MillionsOfSubscribersX44 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// The file ends with Y44 and has no Z44, so Dummy&lt;Y&gt; collects 45 subscribers while
    /// Dummy&lt;Z&gt; collects 44.
    /// </summary>
    public class MillionsOfSubscribersY44 : AbstractSubscriber<Dummy<Y>>
    {
    }
}
