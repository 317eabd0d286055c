/*
 * Serves the same contract on the SimpleInjectorServiceHost, which resolves this class from the
 * container instead of calling a parameterless constructor.
 */
using System;
using Shared;
using NLog;

namespace Console
{
    internal sealed class WCFServiceUsingSimpleInjector : IWCFInterface
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        /// <summary>
        /// The container supplies the IDateTimeProvider that Program registers per WCF operation.
        /// </summary>
        public WCFServiceUsingSimpleInjector(IDateTimeProvider dateTimeProvider)
        {
            _dateTimeProvider = dateTimeProvider;
        }

        public DateTime GetDateTime()
        {
            var log = LogManager.GetCurrentClassLogger();
            log.Info("Using SimpleInjector GetDateTime called");
            return _dateTimeProvider.GetCurrentDateTime();
        }
    }
}
