/*
 * Runs a background stress loop against a Simple Injector container. Start spawns a task that
 * builds a container with Configure, then keeps up to five worker tasks calling CallTheContainer,
 * each publishing wrapper events through a freshly resolved IEventPublisher. Workers raise a
 * shared run count under a lock on TaskData. Every tenth run sets reset; the loop then waits for
 * in-flight workers, and Configure replaces the container.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using SimpleInjector;
using SimpleInjector.Lifestyles;

namespace TasksAndInstances
{
    public class Manager
    {
        #region update fields

        private long loopCounter = 0;

        #endregion update fields

        private Container container;

        public void Start()
        {
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    var reset = false;

                    Configure();

                    // reset only ever becomes true, so this body runs once per container, and each
                    // round starts a TaskData with nothing in flight.
                    while (!reset)
                    {
                        var taskData = new TaskData {counter = 0};

                        while (!reset)
                        {
                            // Caps in-flight workers at five; the Delay task is not awaited, so
                            // this re-reads counter in a tight loop until a worker finishes.
                            while (taskData.counter >= 5)
                            {
                                Task.Delay(1);
                            }

                            // Counted before the worker is started, so the cap above and the drain
                            // below include it even before it begins running.
                            lock (taskData) taskData.counter++;

                            Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    CallTheContainer();
                                }
                                catch (Exception e)
                                {
                                    Console.WriteLine(e.Message);

                                    if (e is AggregateException)
                                    {
                                        foreach (var innerException in (e as AggregateException).InnerExceptions)
                                        {
                                            Console.WriteLine(innerException.Message);
                                        }
                                    }
                                }
                                finally
                                {
                                    lock (taskData)
                                    {
                                        // Raised under the lock, so tasks finishing together each
                                        // count once and every tenth run is seen.
                                        loopCounter++;
                                        taskData.counter--;

                                        // Example: the run that brings loopCounter to 10 sets
                                        // reset and prints 10; workers already in flight finish as
                                        // 11, 12 and so on, and because loopCounter is never
                                        // zeroed the next reset comes at 20.
                                        if (loopCounter%10 == 0)
                                        {
                                            reset = true;
                                            Console.WriteLine(loopCounter.ToString());
                                        }
                                    }
                                }
                            });
                        }

                        // Waits until every worker has finished, so none is still reading the
                        // container field when Configure replaces it.
                        while (taskData.counter > 0)
                        {
                            Task.Delay(1);
                        }
                    }
                }
            });
        }

        private void CallTheContainer()
        {
            using (ThreadScopedLifestyle.BeginScope(container))
            {
                // Next(100) gives 0 to 99: values 76–99 (24) publish X, Y and Z wrappers, 71–75
                // (5) sleep 1 ms, and 0–70 (71) publish only Wrapper<X>.
                var i = new Random().Next(100);

                if (i > 75)
                {
                    var wrapperX = new Wrapper<X>();
                    // Each GetInstance builds a new EventPublisher, since Configure registers it
                    // with Simple Injector's default transient lifestyle.
                    container.GetInstance<IEventPublisher>().Publish(wrapperX);

                    var wrapperY = new Wrapper<Y>();
                    container.GetInstance<IEventPublisher>().Publish(wrapperY);

                    var wrapperZ = new Wrapper<Z>();
                    container.GetInstance<IEventPublisher>().Publish(wrapperZ);
                }
                else if (i > 70)
                {
                    Thread.Sleep(1);
                }
                else
                {
                    var wrapperX = new Wrapper<X>();
                    container.GetInstance<IEventPublisher>().Publish(wrapperX);
                }
            }
        }

        public void Configure()
        {
            container = new Container();
            container.Options.DefaultScopedLifestyle = new ThreadScopedLifestyle();

            // The scan returns only concrete, non-generic ISubscriber<> implementations from
            // ISubscriber's assembly, so AbstractSubscriber and the open generic subscribers are
            // left out; each type found is then registered as itself.
            var types = container.GetTypesToRegister(typeof(ISubscriber<>), new[] { Assembly.GetAssembly(typeof(ISubscriber<>)) })
                .ToList();
            types.ForEach(type => container.Register(type));

            // The open generic types join the list, so the collection registration below adds them
            // to the collection for every closed ISubscriber<Wrapper<T>>.
            types.Add(typeof(Subscriber1<>));
            types.Add(typeof(Subscriber2<>));
            types.Add(typeof(Subscriber3<>));
            types.Add(typeof(Subscriber4<>));

            // Collection order follows the list, so the four generic subscribers come last. If all
            // subscribers sit in the scanned assembly, Wrapper<X> gets 58 (9 + 45 + 4), Wrapper<Y>
            // 13, and Wrapper<Z> 4.
            container.Collection.Register(typeof(ISubscriber<>), types);

            container.Register<ISubscriptionService, EventSubscriptions>();
            container.Register<IEventPublisher, EventPublisher>();

            container.Verify();
        }

        private class TaskData
        {
            public int counter { get; set; }
        }
    }
}
