/*
 * String constants holding XML namespace URIs: one root namespace for each UBL document kind, the
 * shared aggregate and basic component schemas, the data type and extension schemas, PL-extended
 * components, and XML Schema.
 */
namespace QualaTro.Algor.EFaktura
{
  public static class Namespaces
  {
    public const string InvoiceDefault = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
    /// <summary>
    /// This is the same URI as CreditNoteDefault, so invoice corrections and credit notes share one
    /// root namespace and cannot be told apart by namespace alone.
    /// </summary>
    public const string InvoiceCorrectionDefault = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
    public const string OrderDefault = "urn:oasis:names:specification:ubl:schema:xsd:Order-2";
    public const string ReceiptAdviceDefault = "urn:oasis:names:specification:ubl:schema:xsd:ReceiptAdvice-2";
    public const string DespatchAdviceDefault = "urn:oasis:names:specification:ubl:schema:xsd:DespatchAdvice-2";
    public const string CreditNoteDefault = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
    public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    public const string Ccts = "urn:un:unece:uncefact:documentation:2";
    public const string Qdt = "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2";
    public const string Udt = "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2";
    /// <summary>
    /// These PL-extended aggregate and basic component namespaces sit alongside Cac and Cbc, not in
    /// place of them.
    /// </summary>
    public const string CacPl = "urn:pl:extended:CommonAggregateComponents-2";
    public const string CbcPl = "urn:pl:extended:CommonBasicComponents-2";
    public const string Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
    public const string Xs = "http://www.w3.org/2001/XMLSchema";
  }
}
