using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Shared;
using NLog;
using SimpleInjector;
using SimpleInjector.Integration.Wcf;

namespace Console
{
    class Program
    {
        static void Main(string[] args)
        {
            var binding = new NetTcpBinding();

            var container = new Container();

            // Gives each WCF call its own provider. This works only for services created by
            // SimpleInjectorServiceHost.
            container.RegisterPerWcfOperation<IDateTimeProvider, DateTimeProvider>();

            // Service not using simple injector
            var host = new ServiceHost(typeof(WCFServiceNotUsingSimpleInjector), new Uri("net.tcp://localhost:45455/"));
            host.AddServiceEndpoint(typeof(IWCFInterface), binding, "WCFServiceNotUsingSimpleInjector");
            
            // Service using simple injector
            var hostWithSimpleInjector = new SimpleInjectorServiceHost(container, typeof(WCFServiceUsingSimpleInjector), new Uri("net.tcp://localhost:45454/"));
            hostWithSimpleInjector.AddServiceEndpoint(typeof(IWCFInterface), binding, "WCFServiceUsingSimpleInjector");
            // One stateless behavior instance serves both hosts, and each dispatcher still gets
            // its own handler.
            var behavior = new NLogErrorHandlerBehavior();
            hostWithSimpleInjector.Description.Behaviors.Add(behavior);
            host.Description.Behaviors.Add(behavior);

            // Verifying before Open surfaces registration errors at startup instead of on the
            // first call.
            container.Verify();

            hostWithSimpleInjector.Open();
            host.Open();
            // Keeps the process and both hosts alive until a key is pressed. Mono's ReadKey does not
            // wait on a piped standard input, so there the first character read ends it.
            if (System.Console.IsInputRedirected) System.Console.Read(); else System.Console.ReadKey();
        }
    }
}
