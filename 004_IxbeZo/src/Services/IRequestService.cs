namespace IxbeZo.Services
{
  using System;
  using System.Collections.Generic;
  using IxbeZo.Requests;

  /// <summary>
  /// Stores outgoing requests until their requested send date, then hands them out as pending.
  /// </summary>
  internal interface IRequestService
  {
    /// <summary>
    /// The send date is later used by FetchPending to choose which queued requests go out.
    /// </summary>
    void Queue(Request request, DateTime requestedSendDate);

    /// <summary>
    ///   Tries to get the request with the specified sequence number.
    /// </summary>
    /// <param name="sequenceNumber">The sequence number.</param>
    Request TryGetRequest(int sequenceNumber);

    /// <summary>
    ///   Fetches all Pending requests, filtering by date.
    /// </summary>
    /// <param name="sendDate">
    ///   The requested date for transmission.
    /// </param>
    IEnumerable<Request> FetchPending(DateTime sendDate);
  }
}
