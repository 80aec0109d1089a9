/*
 * Splits costs in two passes, bracketed by ProgressStart and ProgressStop. Each pass sets named
 * values with ZSINIT, stores one "sw" ZSO query in ll and a sum of "mm" or "mw" ZSO queries in lm,
 * and passes both to ZSWSP. It then issues ZSN calls for the same prefixes. The first pass uses
 * fourteen "mm" prefixes, and the second uses one "mw" prefix.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;

using QualaTro.Algor.Koszty;

namespace QualaTro.Algor.Koszty.Kosztychm
{
	public partial class ROZKOSZTCHM: ReportBase
    {
		public void A04_old()
		{
            ProgressStart();   // ustawia na początku procedury

            ZSINIT(aaa);

            ZSINIT("id_ks_oddzial",o);

            ZSINIT("sdowo", "K83");
            ZSINIT("opis", "Koszty ogólne 524");

            ll = ZSO("sw", "524", "..");

            x1 = ZSO("mm", "722", "..");
            x2 = ZSO("mm", "7911", "");
            x3 = ZSO("mm", "7321", "..");
            x4 = ZSO("mm", "79131", "");
            x5 = ZSO("mm", "7322", "..");
            x6 = ZSO("mm", "79132", "");
            x7 = ZSO("mm", "733", "..");
            x8 = ZSO("mm", "9999", "..");

            y1 = ZSO("mm", "724", "..");
            y2 = ZSO("mm", "7916", "..");
            y3 = ZSO("mm", "7917", "");
            y4 = ZSO("mm", "738", "..");
            y5 = ZSO("mm", "735", "..");
            // y6 is fixed at zero, so it adds nothing to lm but still has a place in the sum.
            y6 = 0;
            y7 = ZSO("mm", "7915", "");
            lm = x1 + x2 + x3 + x4 + x5 + x6 + x7 + x8 + y1+y2+y3+y4+y5+y6+y7;

            ZSWSP (ll, lm);

            
            // The first ZSN of this group passes true as its first flag, and the last call of the
            // group passes true as its second flag.
            ZSN ("mm","722","..",1,"52708",2,"52488", true, false);            
            ZSN ("mm","7911x","",1,"52708",2,"52488", false, false);
            ZSN ("mm","7321","..",1,"541108",2,"52488", false, false);
            ZSN ("mm","79131","",1,"541108",2,"52488", false,false);
            ZSN ("mm","7322","..",1,"541208",2,"52488",false, false);
            ZSN ("mm","79132","",1,"541208",2,"52488",false, false);
            ZSN ("mm","733xx","..",1,"547xx08",2,"52488",false, false);
            ZSN ("mm","9999x","..",1,"542108",2,"52488",false, false);
            ZSN ("mm","724","..",1,"52808",2,"52488",false, false);
            ZSN ("mm","7916","",1,"52808",2,"52488", false,false);
            ZSN ("mm","7917","",1,"54408",2,"52488", false, false);
            ZSN ("mm","738","..",1,"54408",2,"52488", false,false);
            ZSN ("mm","735","..",1,"54508",2,"52488", false,false);
            ZSN ("mm","7915","",1,"54508",2,"52488",false, true);

            ZSINIT("opis", "Koszty ogólne 522");
            ll = ZSO("sw", "522", "..");
            // x1 is reassigned here, and its first-pass value is not read again after the earlier
            // ZSWSP call.
            lm = x1 = ZSO("mw", "500....","..");

            ZSWSP (ll, lm);

            // As the only call of this group, it passes true for both flags.
            ZSN("mw", "500xxxx", "..",
                1,"710xxxx3", 2,"52288",
                true, true);

            ProgressStop();
		}

	}
}
