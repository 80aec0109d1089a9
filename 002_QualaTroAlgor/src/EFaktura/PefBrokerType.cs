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
    PefExpert = 1,

    /// <summary>
    /// Names the scripts use for the broker they send to and read from (PEF platform, own
    /// platform, EDI, a contractor's broker). The host picks the PEF-Expert hosts for every type
    /// other than Infinite, so these stand for PefExpert.
    /// </summary>
    PEF = PefExpert,
    Telbetix = PefExpert,
    Edi = PefExpert,
    Kontrahent = PefExpert
  }
}
