/*
 * Singleton factory that maps a DialogControlType to the matching dialog entry and hands out the
 * shared dialog form.
 */
using QualaTro.Algor.Utils;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogFactory : IDialogFactory
    {
        private static readonly IDialogFactory instance = new DialogFactory();
        public static IDialogFactory Instance => instance;

        public IDialogControl CreateControl(DialogControlType type)
        {
            // Each call returns a new entry, because DialogForm.Open disposes its entries once the
            // dialog closes.
            switch (type)
            {
                case DialogControlType.ComboBox:
                    return new DialogComboBox();
                case DialogControlType.Integer:
                    return new DialogCurrencyInteger();
                case DialogControlType.Decimal:
                    return new DialogCurrencyDecimal();
                case DialogControlType.CheckBox:
                    return new DialogCheckBox();
                case DialogControlType.GroupBox:
                    return new DialogGroupBox();
                case DialogControlType.DateTimePicker:
                    return new DialogDateTimePicker();
                case DialogControlType.MultiBox:
                    return new DialogMultiBox();
            }
            // Any type that has no case above gets a DialogTextBox.
            return new DialogTextBox();
        }

        /// <summary>
        /// This is the one DialogForm.Instance for the whole process, so every caller shares one
        /// form and its DialogControls list.
        /// </summary>
        public IDialogForm DialogFormInstance { get; } = DialogForm.Instance;
    }
}
