/*
 * Sets up a report: A91 fills in the title, the period from mcKala and rokKala, and the column
 * headings, and A00 zeroes the totals, runs steps 90 and 91, then sorts table t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASF03 : QualaTro.Algor.ReportBase 
    {   
    #pragma warning disable 0649
       /// <summary>
       /// Gross totals, typed dynamic; A00 sets both to 0m.
       /// </summary>
       private dynamic br, r_br;   
    #pragma warning restore 0649

	    public void A91() { 
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Raport kontrolny dekretacji faktur";
			raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2 = "";
			// selekcja is true only while NAGLOWEK0 runs.
			raport_selekcja=true; RunAlgor("NAGLOWEK0", 0); selekcja =false;
			DruP(new string[]{"p21","Typ","Rej.","Nazwa","F/K","Nr fakt.","Data f.","s/z sd","s/z nd","ks sd","ks nd","s/z brutto","WN","MA"});
        }
		
        public void A00()
        {   selekcja=true;
            // All counters and totals are zeroed here so a new run starts fresh.
            lp=0;br=0m;wn=0m;ma=0m; r_br=0m;r_wn=0m;r_ma=0m;
            RunAlgor(raportShort,90); Header(raportShort,91);
            // Order keys are columns 0, 1, 2.
            TOrder = Tabl(0,1,2); TKumul = Tabl(4,0); 
            SqlSorti("t",TOrder, TKumul);
        }
    }
}
