// Stand-in for SimpleInjector.Integration.Wcf, which no package source here serves: a ServiceHost
// whose service instances the container creates, and a per-operation lifestyle. Written from
// 002_Console's use of it, on SimpleInjector 4.9.1.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SimpleInjector.Integration.Wcf
{
    /// <summary>
    /// A ServiceHost whose service instances come from the container, so a service may take its
    /// dependencies in its constructor.
    /// </summary>
    public class SimpleInjectorServiceHost : ServiceHost
    {
        private readonly Container container;

        public SimpleInjectorServiceHost(Container container, Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
            this.container = container;
        }

        protected override void OnOpening()
        {
            Description.Behaviors.Add(new ContainerInstanceBehavior(container, Description.ServiceType));
            base.OnOpening();
        }

        private sealed class ContainerInstanceBehavior : IServiceBehavior, IInstanceProvider
        {
            private readonly Container container;
            private readonly Type serviceType;

            public ContainerInstanceBehavior(Container container, Type serviceType)
            {
                this.container = container;
                this.serviceType = serviceType;
            }

            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                    foreach (var endpointDispatcher in channelDispatcher.Endpoints)
                        endpointDispatcher.DispatchRuntime.InstanceProvider = this;
            }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
            }

            public object GetInstance(InstanceContext instanceContext)
            {
                return container.GetInstance(serviceType);
            }

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                return GetInstance(instanceContext);
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
            }
        }
    }

    public static class SimpleInjectorWcfExtensions
    {
        /// <summary>
        /// Registers TImplementation for TService with one instance per WCF operation.
        /// </summary>
        public static void RegisterPerWcfOperation<TService, TImplementation>(this Container container)
            where TService : class
            where TImplementation : class, TService
        {
            container.Register<TService, TImplementation>(WcfOperationLifestyle.Instance);
        }
    }

    /// <summary>
    /// One instance per WCF operation: the scope is begun by the operation's first request for an
    /// instance and ended when the operation completes.
    /// </summary>
    public sealed class WcfOperationLifestyle : ScopedLifestyle
    {
        public static readonly WcfOperationLifestyle Instance = new WcfOperationLifestyle();

        private WcfOperationLifestyle() : base("WCF Operation")
        {
        }

        protected override Func<Scope> CreateCurrentScopeProvider(Container container)
        {
            return () => GetCurrentScopeCore(container);
        }

        protected override Scope GetCurrentScopeCore(Container container)
        {
            var operation = OperationContext.Current;
            if (operation == null)
                return null;

            var extension = operation.Extensions.Find<ScopeExtension>();
            if (extension == null)
            {
                extension = new ScopeExtension(new Scope(container));
                operation.Extensions.Add(extension);
                operation.OperationCompleted += (sender, e) => extension.Scope.Dispose();
            }

            return extension.Scope;
        }

        private sealed class ScopeExtension : IExtension<OperationContext>
        {
            public ScopeExtension(Scope scope)
            {
                Scope = scope;
            }

            public Scope Scope { get; }

            public void Attach(OperationContext owner)
            {
            }

            public void Detach(OperationContext owner)
            {
            }
        }
    }
}
