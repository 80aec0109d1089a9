/*
 * A00 opens an HTML editor on the body field, and A09 saves its HTML; A09 needs A00 to have run
 * first.
 */
namespace QualaTro.Algor.M1.LorriNix {
using QualaTro.Algor.Utils;
public class MAILCONFIG : AlgorBase {
private IEditor editor;
public void A00() {
editor = GetEditor();
editor.HtmlField = "body";
editor.Open();
}
public void A09() {
SaveField("body", editor.HtmlValue);
}
}
}
