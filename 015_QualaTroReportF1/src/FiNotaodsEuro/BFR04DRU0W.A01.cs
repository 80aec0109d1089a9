/*
 * Prints one detail row t1 per call and groups rows by a key cut from t1[14]; fields carry state
 * between calls. When the key differs from the previous row's, group counters and totals reset and
 * the version's templates are registered once. A header or new page then opens the group before
 * the row is printed and summed.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class BFR04DRU0W : ReportBase
    {
        public void A01() { 
            // For sort_com outside 1 to 3, kontr_new keeps its value from the previous call.
            if (sort_com==1 ) { kontr_new = Substring(t1[14],0,45); }
            if (sort_com==2 ) { kontr_new = Substring(t1[14],0,55); } 
            if (sort_com==3 ) { kontr_new = Substring(t1[14],0,55); }
            if (obl_ods_zl ) { t1[8]=Round(t1[28]*t1[32],2);  }
            nr_noty_old=t1[17];
            if (kontr_new!=kontr_old)
            {
                c=",";
                kontr_old=kontr_new;
                lp=0;
                kw_zap=kw_zap2=kw_ods=kw_ods2=0m;
                Kont=t1[1];
                t1C = TablCopy(t1);
                // An empty t1[39] falls back to the default wersja.
                if (t1[39]=="")
                { wersja_my=wersja; }
                else
                { wersja_my=t1[39]; }
                // wersja_all is an appended string, so each version's templates are set up only
                // once.
                if (!Contains(wersja_all,wersja_my)) { wersja_all+=wersja_my;
                    if (DTVCount("NADRUK")==0)
                    { 
                        RtfToSpoolStream(sciezka, "RTF1" + wersja_my, "##NOTAODSETKOWA1" + ToString(wersja_my), "##NOTAODSETKOWA2" + ToString(wersja_my));
                        RtfToSpoolStream(sciezka, "RTF2" + wersja_my, "##NOTAODSETKOWA2" + ToString(wersja_my), "##");
                    }
                    Param("RTF1" + wersja_my + "_POLA","<<osoba_tel>>","<<numer>>","<<data>>");
				    Param("RTF2" + wersja_my + "_POLA","<<osoba>>","<<osoba_tel>>","<<iledni>>");
                }
                c_kontr=ToString(lp_kontr);b=true; 
                // lp_kontr counts groups: the first gets the header, later ones a new page.
                if (lp_kontr>0)  {NowaStronaF();} else Header(raportShort,91);
                PartAdd();
                lp_kontr+=1;b=false;
            }
            lp+=1;
            
            DruP("p01",lp,t1[2],t1[3],t1[4],t1[5],t1[7],t1[6],t1[8],t1[26],t1[28],t1[29],t1[30],t1[31],t1[32]);

            // These totals cover rows since the current group began.
            kw_zap  += t1[6];
            kw_zap2 += t1[26];
            kw_ods  += t1[8];
            kw_ods2 += t1[28];
            this.wal=t1[33];
        }
    }
}
