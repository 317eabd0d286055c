namespace IxbeZo.Codes
{
  /// <summary>
  ///   Service Number Record Loss Code ids.
  /// </summary>
  public enum LossCode : byte
  {
    /// <summary>
    ///   Transfer.
    /// </summary>
    Transfer = 01,

    /// <summary>
    ///   Product or service cancelled.
    /// </summary>
    ProductServiceCancelled = 02,

    /// <summary>
    ///   Reversal.
    /// </summary>
    Reversal = 04,

    /// <summary>
    ///   Ported to another ASD.
    /// </summary>
    PortedToOtherASD = 05,

    /// <summary>
    ///   Service lost to a competing telecommunications service provider as a result of customer
    ///   choice.
    /// </summary>
    ServiceLostToCOLChurn = 06,

    /// <summary>
    ///   Default Loss to Churn.
    /// </summary>
    DefaultLossToChurn = 07
  }
}
