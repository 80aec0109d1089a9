namespace QualaTro.Algor
{
    /// <summary>
    /// Params defines border type used by RowBorderAttribute.
    /// </summary>
    public enum RowBorder
    {
      ///<summary>
      ///No border.
      ///</summary>
      Brak = 0,

      ///<summary>
      ///Bottom border.
      ///</summary>
      Podkreslony = 1,

      ///<summary>
      ///Top border.
      ///</summary>
      Nadkreslony = 2,

      ///<summary>
      ///Top and bottom border.
      ///</summary>
      ObieLinie = 4,
    }
}
