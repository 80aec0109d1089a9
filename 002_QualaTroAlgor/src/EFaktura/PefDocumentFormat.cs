namespace QualaTro.Algor.EFaktura
{
  /// <summary>
  /// PEF document format.
  /// </summary>
  public enum PefDocumentFormat
  {
    /// <summary>
    /// UBL format.
    /// </summary>
    Ubl = 0,

    /// <summary>
    /// CEFACT format.
    /// </summary>
    Cefact = 1
  }
}
