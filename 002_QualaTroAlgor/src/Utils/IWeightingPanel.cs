using System;
using System.Data;


namespace QualaTro.Algor.Utils
{
  /// <summary>
  /// Weighing panel whose rows come from an IDataReader supplied through RefreshMaster.
  /// </summary>
  public interface IWeightingPanel
  {
    /// <summary>
    /// Wyświetla panel, jego zawartość jest dostarczana przez <c>IDataReader</c>.
    /// </summary>
    bool Open();
    /// <summary>
    /// Zamyka panel.
    /// </summary>
    void Close();
    /// <summary>
    /// Zdarzenie wywoływane po naciśnięciu klawisza <c>F2</c> lub <c>F3</c>.
    /// </summary>
    event Action<IDataReader> RefreshMaster;
    /// <summary>
    /// Zdarzenie wywoływane w celu zleceenia zmiany w bazie na podstawie aktualnie wyświetlanego panelu wagowego.
    /// </summary>
    event Action<WeightingPanelReverseArgs> RequestReverse;
  }
}
