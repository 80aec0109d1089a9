/*
 * Same check as for dzien1, applied to the dzien2 field: its value is looked up in Slownik2
 * through DTVRead.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
public class HS14_dzien2 : AlgorBase
{
#line hidden
public void A02()
{
#line 1
this.T = (object[])this.ReadField2(new string[] {
            "dzien2"});
#line 2
this.s = (this.DTVRead((string)"Slownik2", this.ToString(this.T[(int)0]), 2));
#line 3
// A mismatch clears result, which triggers the ShowM warning below.
this.result = (this.ToInt(this.s) == this.ToInt(this.T[(int)0]));
#line 4
if (!this.result) {
#line 5
this.ShowM((string)"Brak kodu kalendarza!! - Popraw", (string)"Komunikat", (int)0, 2);
}
}
}
}
