namespace QualaTro.Algor.EFaktura
{
  /// <summary>
  /// Indicates the type of e-faktura broker.
  /// </summary>
  public enum PefBrokerType
  {
    /// <summary>
    /// Specific to Infinite Software
    /// </summary>
    Infinite = 0,

    /// <summary>
    /// Specific to PEF-Expert
    /// </summary>
    PefExpert = 1
  }
}
