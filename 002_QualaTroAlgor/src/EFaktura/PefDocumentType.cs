namespace QualaTro.Algor.EFaktura
{
  /// <summary>
  /// PEF document type.
  /// </summary>
  public enum PefDocumentType
  {
    /// <summary>
    /// Credit note.
    /// </summary>
    CREDIT_NOTE = 0,

    /// <summary>
    /// Despatch advice.
    /// </summary>
    DESPATCH_ADVICE = 1,

    /// <summary>
    /// Invoice.
    /// </summary>
    INVOICE = 2,

    /// <summary>
    /// Invoice correction.
    /// </summary>
    INVOICE_CORRECTION = 3,

    /// <summary>
    /// Order.
    /// </summary>
    ORDER = 4,

    /// <summary>
    /// Receipt advice.
    /// </summary>
    RECEIPT_ADVICE = 5
  }
}
