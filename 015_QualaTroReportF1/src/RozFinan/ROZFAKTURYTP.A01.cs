/*
 * Prints one detail row per record with alternating style, unless syntet_tp is set, and folds the
 * record into running totals in t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
	//===========  91400 Rozrachunki faktur z tabel pomocniczych =========
	public partial class ROZFAKTURYTP : ReportBase
	{
        
		public void A01()
		{
			colp=(!colp);
			p_1=colp ? "p01":"p11";
			
			if (syntet_tp==false)
			{
				if (!IsEmpty(t[16]))
				{
					opis=t[16]+" "+t[17];
				}else{
					opis=t[6];
				};
				DruY(p_1, t[0], t[1], t[2], t[3], t[i_za], t[5], opis, t[7], t[15], t[8]-t[9], t[10], t[11]);
			}

			// The first record seeds t2 by copy, and later records add into it.
			if (lp_2==0)
			{
				t2=TablCopy(t);
			}else{
				t2=TablSum(t2, t);
			}
			lp_2=lp_2+1;
			fl_nag=true;
		}
	}
}
