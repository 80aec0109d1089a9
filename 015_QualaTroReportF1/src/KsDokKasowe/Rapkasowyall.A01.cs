/*
 * For a row in t whose tenth field is "0", prints it as a numbered p03 line, adds its two amounts
 * into three sets of totals and counts its kind.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class Rapkasowyall : ReportBase
	{
		public void A01()
		{
			if (t[9] == "0")
			{
				p1 = p1 + 1;
				DruP("p03", p1, t[16], t[3], t[4], t[5], t[6], t[7], t[8], "", t[10], t[11]);
				tobr[0] = tobr[0] + t[10];
				tobr[1] = tobr[1] + t[11];
				ts[0] = ts[0] + t[10];
				ts[1] = ts[1] + t[11];
				tr[0] = tr[0] + t[10];
				tr[1] = tr[1] + t[11];
				// A fifth field other than "KW" or "KP" is counted in il_poz.
				if (t[4] == "KW")
				{
					il_kw = il_kw + 1;
				}
				else
				{
					if (t[4] == "KP")
					{
						il_kp = il_kp + 1;
					}
					else
					{
						il_poz = il_poz + 1;
					}
				}
			}
		}
	}
}
