/*
 * Draws a two-row boxed header of labels and values from t, then reads equipment rows for the
 * contract id in t[8], ordered by issue date, and prints each as a numbered p01 line. It shares
 * ns, x, lp, t and query slot 3 with the rest of the class.
 */
#pragma warning disable 219

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgOdziez {
	public partial class KARTAODZIEZ : ReportBase {
		public void A01() {
			// A new page starts only when ns is above zero.
			if(ns > 0)
				NowaStrona();
			// Each row is 12 high, so the second row starts at 47.
			x = 35;
			Draw("REC",10,x,110,12,0,0,0,1);
			// Each box holds a label at x+8 and a value at x+3.
			Draw("STR","Nazwisko i imię ","Verdana",8,1,0,0,0,15,x+8,0);
			Draw("STR",t[2] + " " + t[3], "Verdana",10,0,0,0,0,12,x+3,0);
			Draw("REC",120,x,35,12,0,0,0,1);
			Draw("STR","","Verdana",8,1,0,0,0,125,x+8,0);
			Draw("STR","","Verdana",10,0,0,0,0,125,x+3,0);
			Draw("REC",155,x,45,12,0,0,0,1);
			Draw("STR","Numer ewidencyjny","Verdana",8,1,0,0,0,160,x+8,0);
			Draw("STR",t[1],"Verdana",10,0,0,0,0,165,x+3,0);
			x = x + 12;
			Draw("REC",10,x,110,12,0,0,0,1);
			Draw("STR","Stanowisko","Verdana",8,1,0,0,0,15,x+8,0);
			Draw("STR",t[4],"Verdana",10,0,0,0,0,12,x+3,0);
			Draw("REC",120,x,35,12,0,0,0,1);
			Draw("STR","Data przyjęcia","Verdana",8,1,0,0,0,125,x+8,0);
			Draw("STR",t[5],"Verdana",10,0,0,0,0,125,x+3,0);
			Draw("REC",155,x,45,12,0,0,0,1);
			Draw("STR","Data zwolnienia","Verdana",8,1,0,0,0,160,x+8,0);
			Draw("STR",t[6],"Verdana",10,0,0,0,0,165,x+3,0);

            s3=@"
            	    SELECT 
                    	    wr.indek,
                    	    wr.rodzaj,
            	            w.parametr1,
            	            w.d_wydania,
            	            w.d_do,
            	            w.rodzaj
                    FROM ka_wyposazenie w
                    JOIN ka_wyposazenie_rodzaj wr ON wr.rodzaj = w.rodzaj
                    WHERE w.id_ka_umowy =  :_id_ka_umowy
                    ORDER BY w.d_wydania
            		";
			SqlSetCommand(s3);
			SqlAddParameter("_id_ka_umowy",t[8]);
			SqlOpenQuery(3);
			dynamic o;
			while(SqlRead(3,out o)) {
				// lp is not reset here, so numbering continues from its earlier value.
				lp = lp + 1;
				// Only the first five selected columns are passed on.
				DruP("p01",lp,o[0],o[1],o[2],o[3],o[4]);
			}
		}
	}
}
