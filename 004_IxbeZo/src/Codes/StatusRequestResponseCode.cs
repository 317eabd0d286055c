namespace IxbeZo.Codes
{
  /// <summary>
  ///   Status Request response codes.
  /// </summary>
  public enum StatusRequestResponseCode : byte
  {
    /// <summary>
    ///   Multiple Status Requests in same week or more than 3 status requests received. 
    /// </summary>
    MultipleStatusRequestsSameWeekOrGreaterThan3StatusRequestsReceived = 80,

    /// <summary>
    ///   Already Finalised and Advised.
    /// </summary>
    AlreadyFinalisedAndAdvised = 81,

    /// <summary>
    ///   Pending Further Investigation.
    /// </summary>
    PendingFurtherInvestigation = 82,
    
    /// <summary>
    ///   Outstanding Not Completed.
    /// </summary>
    OutstandingNotCompleted = 83,

    /// <summary>
    ///   Already Rejected and Advised.
    /// </summary>
    AlreadyRejectedAndAdvised = 84,

    /// <summary>
    ///   Request earlier than 7 days or later than 30 days.
    /// </summary>
    RequestEarlierThan7DaysOrlaterThan30Days = 85,

    /// <summary>
    ///   Request received on a day other than the first business day of the week.
    /// </summary>
    RequestReceivedOnADayOtherThanFirstBusinessDayOfTheWeek = 86,
    
    /// <summary>
    ///   Status Request Invalid Record.
    /// </summary>
    StatusRequestInvalidRecord = 88,

    /// <summary>
    ///   Already Finalised But Not Advised.
    /// </summary>
    AlreadyFinalisedButNotAdvised = 89,

    /// <summary>
    ///   Already Rejected But Not Advised.
    /// </summary>
    AlreadyRejectedButNotAdvised = 90,

    /// <summary>
    ///   Volume restriction exceeded.
    /// </summary>
    VolumeRestrictionExceeded = 99
  }
}
