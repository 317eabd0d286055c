namespace IxbeZo.Codes
{
  /// <summary>
  ///   Service Number Record Class Code ids.
  /// </summary>
  public enum ClassCode : byte
  {
    /// <summary>
    ///   Transferring SP's wholesale choice arrangements to a new SP, eg. as a result of loss
    ///   reassignment.
    /// </summary>
    Transfer = 01,

    /// <summary>
    ///   New Service Provision.
    /// </summary>
    New = 02,

    /// <summary>
    ///   Change of Service Address or product.
    /// </summary>
    ChangeOfAddressOrProduct = 03,

    /// <summary>
    ///   Change of client's Service Number.
    /// </summary>
    ChangeOfNumber = 04,

    /// <summary>
    ///   Move with New Number.
    /// </summary>
    MoveNewNumber = 06,

    /// <summary>
    ///   Reversal.
    /// </summary>
    Reversal = 08,

    /// <summary>
    ///   Migration.
    /// </summary>
    Migration = 12,

    /// <summary>
    ///   Non eBill to eBill transfer.
    /// </summary>
    NonEBillToEBillTransfer = 13,

    /// <summary>
    ///   Default Gain.
    /// </summary>
    DefaultGain = 14,

    /// <summary>
    ///   Reversal Gain.
    /// </summary>
    ReversalGain = 15
  }
}
