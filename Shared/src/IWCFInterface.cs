using System;
using System.ServiceModel;

namespace Shared
{
    /// <summary>
    /// The contract of both services that 002_Console hosts and 001_Client calls.
    /// </summary>
    [ServiceContract]
    public interface IWCFInterface
    {
        [OperationContract]
        DateTime GetDateTime();
    }
}
