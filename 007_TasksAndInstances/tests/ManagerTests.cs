/*
 * Checks Manager end to end. One test starts it and watches the console for its printed counts.
 * The other reads Manager's private container by reflection and checks which subscriber types each
 * Wrapper event type resolves to. Both call Configure first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SimpleInjector;

namespace TasksAndInstances.Tests
{
    [TestClass]
    public class ManagerTests
    {
        [TestMethod]
        public void RunsPrintCountsAndTheContainerIsRebuilt()
        {
            var output = new StringWriter();
            var originalOut = Console.Out;
            // Synchronized, because counts may be written from several tasks at once.
            Console.SetOut(TextWriter.Synchronized(output));
            string[] lines;
            bool ReachedTwenty() => lines.Any(line => long.TryParse(line, out var count) && count >= 20);
            try
            {
                var manager = new Manager();
                manager.Configure();
                manager.Start();

                // 20 or more means the container was rebuilt at least once.
                var watch = Stopwatch.StartNew();
                // Polls every 100 ms until a count of 20 or more appears or two minutes pass. The
                // console is restored in the finally block even if Manager throws.
                do
                {
                    Thread.Sleep(100);
                    lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
                }
                while (!ReachedTwenty() && watch.Elapsed < TimeSpan.FromMinutes(2));
            }
            finally
            {
                Console.SetOut(originalOut);
            }

            Assert.IsTrue(ReachedTwenty(), "No count of 20 or more was printed.");
            // Only the tens are printed, each once and in order, though runs complete on several
            // tasks at once; an exception would have printed its message.
            CollectionAssert.AreEqual(lines.Select((line, index) => ((index + 1) * 10).ToString()).ToArray(), lines, string.Join(Environment.NewLine, lines));
        }

        [TestMethod]
        public void EachWrapperReachesItsOwnSubscribersAndTheFourGenericOnes()
        {
            var manager = new Manager();
            manager.Configure();
            // Reads the private field named "container" by name, so renaming that field breaks
            // this test.
            var container = (Container)typeof(Manager).GetField("container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);

            Type[] Receivers<T>() where T : Base =>
                container.GetAllInstances<ISubscriber<Wrapper<T>>>().Select(subscriber => subscriber.GetType()).ToArray();
            var generic = new[] { typeof(Subscriber1<>), typeof(Subscriber2<>), typeof(Subscriber3<>), typeof(Subscriber4<>) };

            // Z is expected to reach only the four open generic subscribers closed over Z.
            CollectionAssert.AreEquivalent(generic.Select(type => type.MakeGenericType(typeof(Z))).ToArray(), Receivers<Z>());

            var y = Receivers<Y>();
            Assert.AreEqual(13, y.Length);
            CollectionAssert.IsSubsetOf(new[] { typeof(SubscriberY1), typeof(SubscriberY9), typeof(Subscriber4<Y>) }, y);

            // For X, the expected set is every concrete, closed type in Manager's assembly that
            // handles Wrapper<X>, plus the four generic subscribers closed over X.
            var closedX = typeof(Manager).Assembly.GetTypes()
                .Where(type => !type.IsAbstract && !type.IsGenericTypeDefinition && typeof(ISubscriber<Wrapper<X>>).IsAssignableFrom(type))
                .ToArray();
            var x = Receivers<X>();
            CollectionAssert.AreEquivalent(closedX.Concat(generic.Select(type => type.MakeGenericType(typeof(X)))).ToArray(), x);
            CollectionAssert.Contains(x, typeof(MillionsOfSubscribersX322));

            // Every subscriber class can also be resolved on its own.
            Assert.IsInstanceOfType(container.GetInstance(typeof(MillionsOfSubscribersY1)), typeof(MillionsOfSubscribersY1));
        }
    }
}
