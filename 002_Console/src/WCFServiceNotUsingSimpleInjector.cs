/*
 * Serves the date-time contract on the plain ServiceHost, which creates this class through its
 * parameterless constructor and never consults the container.
 */
using System;
using Shared;
using NLog;

namespace Console
{
    internal sealed class WCFServiceNotUsingSimpleInjector : IWCFInterface
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public WCFServiceNotUsingSimpleInjector()
        {
            // Hard-wired, so the per-WCF-operation registration in Program never applies here.
            _dateTimeProvider = new DateTimeProvider();
        }

        public DateTime GetDateTime()
        {
            var log = LogManager.GetCurrentClassLogger();
            log.Info("Not Using SimpleInjector GetDateTime called");
            return _dateTimeProvider.GetCurrentDateTime();
        }
    }
}
