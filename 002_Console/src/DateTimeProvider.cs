using System;

namespace Console
{
    /// <summary>
    /// Holds no state, so the per-operation registration can create a new instance for every call
    /// without sharing anything.
    /// </summary>
    public sealed class DateTimeProvider : IDateTimeProvider
    {
        public DateTime GetCurrentDateTime()
        {
            // Returns the host machine's local time, not UTC, so callers see the server's offset.
            return DateTime.Now;
        }
    }

    /// <summary>
    /// Logs every unhandled service exception and turns it into a fault that carries the full
    /// exception detail.
    /// </summary>
    public class NLogErrorHandler : System.ServiceModel.Dispatcher.IErrorHandler
    {
        #region Statics

        // Instance
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        #endregion Statics

        #region Methods

        /// <summary>
        /// Allows secondary error handling to be performed by the application developer if the first error handler does not or can not handle the exception.
        /// </summary>
        /// <returns>
        /// true if the error that invokes the <see cref="M:System.ServiceModel.Dispatcher.IErrorHandler.HandleError(System.Exception)"/> method has been fully handled by the <see cref="T:System.ServiceModel.Dispatcher.IErrorHandler"/> object. false to allow other <see cref="T:System.ServiceModel.Dispatcher.IErrorHandler"/> objects to process the error.
        /// </returns>
        /// <param name="error">
        /// The exception that was thrown.
        /// </param>
        ///   
        public bool HandleError(Exception error)
        {
            // log the exception
            Log.ErrorException("Error", error);

            // Return true to indicate that the exception has been handled.
            // This will prevent the exception from being rethrown up the chain
            return true;
        }

        /// <summary>
        /// Recurses down the inner-exception chain and stops at the first null InnerException, so a
        /// chain of three exceptions yields three nested details.
        /// </summary>
        private static System.ServiceModel.ExceptionDetail ConvertExceptionToDetail(Exception ex)
        {
            var detail = new System.ServiceModel.ExceptionDetail(ex);
            if (ex.InnerException != null)
            {
                detail.InnerException = ConvertExceptionToDetail(ex.InnerException);
            }
            return detail;
        }

        public void ProvideFault(Exception error, System.ServiceModel.Channels.MessageVersion version, ref System.ServiceModel.Channels.Message fault)
        {
            var detail = ConvertExceptionToDetail(error);
            // The fault code is the short type name, e.g. "InvalidOperationException". The reason
            // text is the exception message.
            var faultException = new System.ServiceModel.FaultException<System.ServiceModel.ExceptionDetail>(detail, new System.ServiceModel.FaultReason(detail.Message), new System.ServiceModel.FaultCode(error.GetType().Name));
            // HelpLink becomes the fault message's action and is null when the exception sets
            // none.
            fault = System.ServiceModel.Channels.Message.CreateMessage(version, faultException.CreateMessageFault(), error.HelpLink);
        }

        #endregion Methods
    }

    /// <summary>
    /// Adds the error handler when the host opens, so it must be in Description.Behaviors before
    /// Open.
    /// </summary>
    public class NLogErrorHandlerBehavior : System.ServiceModel.Description.IServiceBehavior
    {
        #region Methods

        public void AddBindingParameters(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<System.ServiceModel.Description.ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            // Adds one handler per channel dispatcher, which means one per listening endpoint.
            foreach (System.ServiceModel.Dispatcher.ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                channelDispatcher.ErrorHandlers.Add(new NLogErrorHandler());
            }
        }

        public void Validate(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
        }

        #endregion Methods
    }
}
