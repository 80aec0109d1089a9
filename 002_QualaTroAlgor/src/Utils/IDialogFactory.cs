using System;


namespace QualaTro.Algor.Utils
{
  public enum DialogControlType
  {
    /// <summary>
    /// Passed to IDialogFactory.CreateControl to choose which control kind is built.
    /// </summary>
    TextBox,
    ComboBox,
    GroupBox,
    Integer,
    Decimal,
    CheckBox,
    DateTimePicker,
    MultiBox
  }

  /// <summary>
  /// Dialogowa fabryka commons dla obu shareda.
  /// </summary>
  public interface IDialogFactory
  {
    IDialogControl CreateControl(DialogControlType type);
    /// <summary>
    /// Form whose DialogControls list receives the controls created by this factory.
    /// </summary>
    IDialogForm DialogFormInstance { get; }
  }
}
