/*
 * Fallback validator that accepts every text, both while typing and when finished, and reports no
 * error; the factory returns it for unknown column types.
 */
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public class EmptyValidator: IGridValidator
    {
        public static readonly IGridValidator Instance = new EmptyValidator();

        private EmptyValidator()
        {
        }

        #region interface implementation

        public bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary)
        {
            return true;
        }

        public bool ValidateString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary, out string errorText)
        {
            // An empty errorText means no error, as in the other validators.
            errorText = string.Empty;
            return true;
        }

        #endregion
    }
}
