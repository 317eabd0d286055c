namespace IxbeZo.Codes
{
  using System;

  /// <summary>
  /// Two-digit codes; the summary letter-number prefix matches the numeric value, e.g. M10 is 10.
  /// </summary>
  public enum WholesaleRedirectionGroupCode : byte
  {
    /// <summary>
    ///   <para>M1 – Local Calls Usage</para>
    ///   <para>Community Directory Assistance Calls within the Customer's Untimed Area</para>
    ///   <para>Community Directory Assistance Calls Outside the Customer's Untimed Area</para>
    ///   <para>Pay Phone Calls</para>
    ///   <para>Operator Assisted or Directory Assistance Calls</para>
    /// </summary>
    LocalCallsUsage = 01,

    /// <summary>
    ///   <para>M2 – Long Distance Usage</para>
    ///   <para>Calls to Other Untimed Areas (E. G. STD)</para>
    /// </summary>
    LongDistanceUsage = 02,

    /// <summary>
    ///   <para>M3 – Other Usage</para>
    ///   <para>Calls Reverse Charged</para>
    ///   <para>Time-Based Dial-up or Cable Internet Connections</para>
    ///   <para>Premium Rate Service Calls</para>
    /// </summary>
    OtherUsage = 03,

    /// <summary>
    ///   <para>M4 – Data Service and Equipment Charges</para>
    ///   <para>Data Service Fault Repair Charges</para>
    ///   <para>Data Service Maintenance Charges</para>
    /// </summary>
    DataServiceAndEquipmentCharges = 04,

    /// <summary>
    ///   <para>M5 – Access Service and Equipment Charges</para>
    ///   <para>Access Service Fault Repair Charges</para>
    ///   <para>Access Service Maintenance Charges</para>
    ///   <para>Buried Wire Locating</para>
    ///   <para>Other Digital &amp; PABX Fault Repair Services</para>
    /// </summary>
    AccessServiceAndEquipmentCharges = 05,

    /// <summary>
    ///   <para>M8 – Directory Charges (Obsolete)</para>
    ///   <para>White Pages/Yellow Pages Entries and Updating</para>
    ///   <para>Additional Directories</para>
    /// </summary>
    [Obsolete]
    DirectoryCharges = 08,

    /// <summary>
    ///   <para>M10 – PABX Fees and Charges (Obsolete)</para>
    ///   <para>PABX Setup and Administration Charges</para>
    ///   <para>PABX Line and Extension Rentals</para>
    /// </summary>
    [Obsolete]
    PabxFeesAndCharges = 10,
    
    /// <summary>
    ///   <para>V12 – Voice on the NBN Access</para>
    /// </summary>
    VoiceOnTheNbnAccess = 12,

    /// <summary>
    ///   <para>V13 – Voice on the NBN Voice</para>
    /// </summary>
    VoiceOnTheNbnVoice = 13,


    /// <summary>
    ///   <para>V14 – Voice on the NBN Data</para>
    /// </summary>
    VoiceOnTheNbnData = 14,

    /// <summary>
    ///   <para>Dalvedor RSP code</para>
    /// </summary>
    DalvedorRspCode = 15,
    
    /// <summary>
    /// AllPrimary and AllPrimary2 carry no description; treat their meaning as defined only by the
    /// values 99 and 100.
    /// </summary>
    AllPrimary = 99,

    /// <summary>
    /// 100 needs three digits, so a two-digit field cannot hold it.
    /// </summary>
    AllPrimary2 = 100
  }
}
