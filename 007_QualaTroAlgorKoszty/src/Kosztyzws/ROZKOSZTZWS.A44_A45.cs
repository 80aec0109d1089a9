/*
 * A44 loads the period's rows for a group and account into table Q and totals them into x4. A45
 * must follow: it posts each row's amount times zz1 from its account to a derived account, then
 * drops Q and R.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztyzws {
public partial class ROZKOSZTZWS : ReportBase
	{
	public void A44()
	{
		SqlSetCommand(s1);
		SqlAddParameter("_rok", _rok);
		SqlAddParameter("_mc", _mc);
		SqlAddParameter("gr", grupa);
		SqlAddParameter("konto", konto);
		SqlOpenQuery(3);
		DTVSqlLoad(3,"Q",-1,0);
		DTVSum("Q","R","0");
		x4 = DTVRead("R","0",3);
		x4= IsEmpty(x4) ? ToDecimal(0):x4;
	}

	public void A45()
	{
		il = DTVCount("Q");
		if (il > 0) 
		{
			int i=1;
			while (i <= il) 
			{
				keyV = DTVReadKeyV("Q",i);
				konto = DTVRead("Q",keyV,2);
				w_mat = DTVRead("Q",keyV,3);
				x = Round(w_mat*zz1,2);
				c1 = konto;
				// A six-character part of the account, taken from position 4, becomes the middle
				// of target account c2, between prefix cc3 and suffix "90".
				zlec = Substring(konto,4,6);
				c2 = cc3+zlec+"90";
				ZSS(3,c1,4,c2,x);
			i++;
			}
		}

		DTVRemove("Q");
		DTVRemove("R");
	}
}
}
