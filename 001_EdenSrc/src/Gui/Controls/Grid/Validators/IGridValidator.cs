/*
 * Declares two checks over the same string bounds, regex and dictionary: a partial check that
 * returns only a bool, and a full check that also returns an error text.
 */
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators {
    public interface IGridValidator {
        bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary);

        bool ValidateString(string text, string min, string max, string regex,
                            string kodSlLit, string prec, string scale, IMyDictionary myDictionary,
                            out string errorText);
    }
}
