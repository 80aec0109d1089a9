/*
 * Validates the dzien1 field by looking its value up in Slownik2 and warning through ShowM on
 * mismatch.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
public class HS14_dzien1 : AlgorBase
{
#line hidden
public void A02()
{
#line 1
this.T = (object[])this.ReadField2(new string[] {
            "dzien1"});
#line 2
this.s = (this.DTVRead((string)"Slownik2", this.ToString(this.T[(int)0]), 2));
#line 3
// Both sides are compared as integers, so the lookup must yield the field's own number.
this.result = (this.ToInt(this.s) == this.ToInt(this.T[(int)0]));
#line 4
if (!this.result) {
#line 5
this.ShowM((string)"Brak kodu kalendarza!! - Popraw", (string)"Komunikat", (int)0, 2);
}
}
}
}
