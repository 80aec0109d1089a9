namespace QualaTro.Algor.Utils
{
  /// <summary>
  /// Interfejs edytora (okienko Rekord).
  /// </summary>
  public interface IEditor
  {
    /// <summary>
    /// Pole, do którego chcemy wpisać treść w formacie html-a.
    /// </summary>
    string HtmlField { get; set; }

    /// <summary>
    /// Wartość wpisana w html-u w oknie rekordu.
    /// </summary>
    string HtmlValue { get; }

    /// <summary>
    /// Otwarcie okienka rekordu.
    /// </summary>
    void Open();   
  }
}
