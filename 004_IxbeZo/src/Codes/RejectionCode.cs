namespace IxbeZo.Codes
{
  /// <summary>
  ///   Rejection Code ids.
  /// </summary>
  public enum RejectionCode : byte
  {
    /// <summary>
    ///   Service Number not found.
    /// </summary>
    ServiceNumberNotFound = 01,

    /// <summary>
    ///   Inactive service.
    /// </summary>
    InactiveService = 03,

    /// <summary>
    ///   Disconnected service.
    /// </summary>
    DisconnectedService = 04,

    /// <summary>
    ///   Service not supported on eBill.
    /// </summary>
    ServiceNotSupportedByEBill = 05,

    /// <summary>
    ///   Incomplete group requested.
    /// </summary>
    IncompleteGroupRequested = 08,

    /// <summary>
    ///   Wholesale Choice already implemented.
    /// </summary>
    WholesaleChoiceAlreadyImplemented = 09,

    /// <summary>
    ///   Service ported to other Allocated Service District.
    /// </summary>
    ServicePortedToOtherASD = 10,

    /// <summary>
    ///   Telstra service.
    /// </summary>
    TelstraService = 11,
    
    /// <summary>
    ///   Restricted access service.
    /// </summary>
    RestrictedAccessService = 12,

    /// <summary>
    ///   Incompatible exchange.
    /// </summary>
    IncompatibleExchange = 15,

    /// <summary>
    ///   Incorrect ASD.
    /// </summary>
    IncorrectASD = 16,

    /// <summary>
    ///   Pending service changes.
    /// </summary>
    PendingServiceChanges = 19,

    /// <summary>
    ///   Requested reversal not found.
    /// </summary>
    RequestedReversalNotFound = 21,

    /// <summary>
    ///   Requested reversal already rejected.
    /// </summary>
    RequestedReversalAlreadyRejected = 22,

    /// <summary>
    ///   Indial service or extension.
    /// </summary>
    IndialServiceOrExtension = 25,

    /// <summary>
    ///   Requested reversal expired.
    /// </summary>
    RequestedReversalExpired = 27,

    /// <summary>
    ///   SP suspended.
    /// </summary>
    SPSuspended = 28,

    /// <summary>
    ///   Associated LDP redirection record rejected.
    /// </summary>
    AssociatedLDPRedirectionRecordRejected = 29,

    /// <summary>
    ///   Unauthorised LDP redirection.
    /// </summary>
    UnauthorisedLDPRedirection = 30,
    
    /// <summary>
    ///   CA date outside timeframe.
    /// </summary>
    CADateOutsideTimeframe = 31,

    /// <summary>
    ///   LDP redirection not pre-selectable.
    /// </summary>
    LDPRedirectionNotPreSelectable = 32, 

    /// <summary>
    ///   LDP redirection group incomplete.
    /// </summary>
    LDPRedirectionGroupIncomplete = 33,

    /// <summary>
    ///   Excluded service.
    /// </summary>
    ExcludedService = 36,

    /// <summary>
    ///   Not all reversals requested.
    /// </summary>
    NotAllReversalsRequested = 38,

    /// <summary>
    ///   Invalid SP Wholesale Redirection Group requested.
    /// </summary>
    InvalidSPWholesaleRedirectionGroup = 43,

    /// <summary>
    ///   Invalid service number prefix suffix.
    /// </summary>
    InvalidServiceNumberPrefixSuffix = 45,
    
    /// <summary>
    ///   Product Incompatibility.
    /// </summary>
    ProductIncompatibility = 46,

    /// <summary>
    ///   LDP redirection LD usage WRG missing.
    /// </summary>
    LDPRedirectionLDUsageWRGMissing = 47,

    /// <summary>
    ///   Reversal request rejected due to subsequent transfer.
    /// </summary>
    ReversalRejectedSubsequentTransfer = 48,

    /// <summary>
    ///   Lessee is requesting SP.
    /// </summary>
    LesseeIsRequestingSP = 49,

    /// <summary>
    ///   Lessee is other SP.
    /// </summary>
    LesseeIsOtherSP = 50,

    /// <summary>
    ///   Connect outstanding.
    /// </summary>
    ConnectOutstanding = 51,

    /// <summary>
    ///   Reversal Service Number Mismatch.
    /// </summary>
    ReversalServiceNumberMismatch = 55,

    /// <summary>
    ///   Effective bill date invalid.
    /// </summary>
    EffectiveBillDateInvalid = 62,

    /// <summary>
    ///   Invalid title or address information.
    /// </summary>
    InvalidTitleOrAddress = 72,

    /// <summary>
    ///   Not all WRG's requested.
    /// </summary>
    NotAllWRGRequested = 74,

    /// <summary>
    ///   Requested auxiliary service.
    /// </summary>
    RequestedAuxiliaryService = 75,
    
    /// <summary>
    ///   Cease sale applies.
    /// </summary>
    CeaseSaleApplies = 76
  }
}
