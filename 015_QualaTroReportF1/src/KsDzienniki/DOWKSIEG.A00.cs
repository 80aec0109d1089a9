/*
 * Builds a journal report for the period: it sets print options and defaults, runs an optional
 * database check, prints the journal entries and their running totals, then checks the journal
 * sums against the monthly turnover. All of this is done in one method, A00, on the partial
 * DOWKSIEG class. The class fields are shared state. Flags set early (c_wersja, wersjad, druk_s)
 * decide which columns are hidden, which sort and accumulation tables are used, and which turnover
 * table the final query reads.
 */
namespace QualaTro.Report.F1.KsDzienniki
{
	using System.Linq;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.Xml.Xsl;
	
	using QualaTro.Algor;
	
	public partial class DOWKSIEG : ReportBase
	{
		public void A00() 
		{
			// In version "2", column 10 is hidden in both the "p" and the "P" layouts.
			if(ToString(c_wersja)=="2") {ColumnHide("p",10); ColumnHide("P",10);}
			// The lp_dz counters are zeroed before the SqlSorti pass, so the lp_dz_blad check
			// after that pass starts from zero.
			lp_dz_min = 0;
			lp_dz_max = 0;
			lp_dz_count = 0;
			lp_dz_blad = 0;
			if (IsEmpty(b_osoba_dz)) 
			{
			  b_osoba_dz = false;
			}
			wersjad = IsEmpty(wersjad) ? true : wersjad;
			// is_numer is the reverse of wersjad: "N" when wersjad is true, "T" when it is false.
			is_numer = wersjad ? "N" : "T";
			TN = RMArchiw("F1", roka, mca);
			// For one firm, when the period is archived and wersjad is on, wersjad is switched
			// off. The "Drukować dane +Bufor" row of the selection table is updated to match, so
			// the screen shows the same value the report uses.
			if (idfirm=="DALROZA" && TN && wersjad)
			{
			  wersjad = false;
			  GetPrinter().TabelkaSelekcji.Find(x=>x[1]=="Drukować dane +Bufor")[3] = wersjad;
			}
			if(IsEmpty(osoba_w)) osoba_w = "N";
			if(IsEmpty(c_wersja)) c_wersja = "1";
			c_wersja = ToString(c_wersja);
			if(c_wersja=="2"){
			// Version "2" only: the control function gets the calendar year and month as shorts.
			// Any non-empty first column is shown to the user as a message.
			SqlSetCommand(" SELECT modulf1.dziennik_kontrola(:r::int,:m::int2) ", 0);
			SqlAddParameterT<short>("r",rokKala);
			SqlAddParameterT<short>("m",mcKala);
			SqlOpenQuery(0, null);
			KOM = (object[]) ReadSelect(0);
			if (KOM!=null && !IsEmpty(KOM[0])) 
			  ShowM(KOM[0], "Komunikat", 0, 2);
			} // if(c_wersja=="2") 
			wersja = c_wersja;
			if(IsEmpty(druk_dekret)){druk_dekret=true;}
			if(IsEmpty(druk_dowod)){druk_dowod=true;}
			druk_rejestr = IsEmpty(druk_rejestr) ? false : druk_rejestr;
			druk_s = IsEmpty(druk_s) ? false : druk_s;
			if(IsEmpty(druk_sumy)){druk_sumy = false;}
			druk_sumy=false;
			if(IsEmpty(druk_poza_bil)){druk_poza_bil = false;}
			druk_poza_bil = true;
			// p01 prints only when both druk_dowod and druk_dekret are set; p02 needs only
			// druk_dowod.
			FormatDruk("p01", druk_dowod && druk_dekret);
			FormatDruk("p02", druk_dowod);
			RunAlgor(raportShort,  90);
			RunAlgor(raportShort,  80);
			beg_rap="Początek raportu";
			kon_rap="razem narast.";
			wn_b = 0m; 
			ma_b = 0m; 
			wn_k = 0m; 
			ma_k = 0m; 
			wn_m = 0m; 
			ma_m = 0m; 
			i_m = 0; 
			il_blad = 0; 
			// A druk_s report takes its orientation from p21. Otherwise columns 12 and 13 are
			// hidden in both layouts.
			if(druk_s) 
		    { 
		      orientacja=SetOrientation("p21"); 
		      GetReportV();
		    } 
			else 
			{ 
			  if(wersja==wersja) 
		      { 
		        ColumnHide("p",12); 
		        ColumnHide("P",12); 
		        ColumnHide("p",13); 
		        ColumnHide("P",13);
		      } 
			} 
			// selekcja is true only while the header is built.
			selekcja=true;
			Header(raportShort,  91);
			selekcja=false;
			Footer(raportShort,  92);
			// Version "2" uses its own sort and accumulation tables.
			if(wersja=="2")
			{ TOrder=Tabl(27,0);
			TKumul=Tabl(38,0);
			}else{ TOrder=Tabl(0);
			TKumul=Tabl(24, 18,0);
			}
			sum_wn = 0.0m;
			sum_ma = 0.0m;
			sum_wn_all = 0.0m;
			sum_ma_all = 0.0m;
			sum_pb_wn = 0.0m;
			sum_pb_ma = 0.0m;
			sum_pb_wn_all = 0.0m;
			sum_pb_ma_all = 0.0m;
			pb_fl = false;
			// The main pass over t1 with mode 1 prints the entries.
			SqlSorti("t1",TOrder, TKumul,  1);
			if(lp_dz_blad != 0) 
			{
			  ShowM("lp_dz_count= " + lp_dz_count, "Lp_dz jest wadliwe. " + lp_dz_blad,  0);
			}
			// Grand totals are printed first for balance rows, then for off-balance rows. Each
			// total is followed by a step back on p01 and a blank p01 row.
			DruP("d01" , "", "", "Razem", "", "bilansowe", "", "", "", sum_wn_all, sum_ma_all, "", "", "");
			LineMove(-1, "p01");
			DruP( new string[] { "p01", "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" });
			DruP( "d01" , "", "", "Razem", "", "pozabilansowe", "", "", "", sum_pb_wn_all, sum_pb_ma_all, "", "", "");
			LineMove(-1, "p01");
			DruP( new string[] { "p01", "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" });
			// Compares journal totals with monthly turnover for months 1..mca, grouped by
			// poza_bil. Types 1 and 3 go to Wn and types 2 and 4 to Ma, with 3 and 4 subtracted: a
			// type 1 of 100 and a type 3 of 30 give Wn 70. The join is inner, so a group found on
			// only one side gives no row.
			s_dok = @"
                       select x.poza_bil, x.napis_bil, 
                              x.sum_kw_wn, x.sum_kw_ma, x.sum_kw_sw, 
                              y.sum_kw_wn, y.sum_kw_ma, y.sum_kw_sw,
                              case when x.sum_kw_sw=y.sum_kw_sw then '' 
                                                                else 'Błędy sum narastających' 
                              end
                       from (
                              select d.poza_bil,
                                     case when d.poza_bil then 'pozabilansowe' else 'bilansowe' end as napis_bil,
                                     sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end) as sum_kw_wn,
                                     sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end) as sum_kw_ma,
                                     sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end) - sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end) as sum_kw_sw
                              from ks_dekret d
                              join sl_sd sd  on sd.id=d.id_sl_sd
                              where d.rok=:roka and d.ksiegi=:ksiegia and d.mc>0 and d.mc<=:mca
                                    and sd.sd<>'BO' and d.lp_dz is not null 
                              group by poza_bil
                             ) x
                       join (
                              select poza_bil,
                                     case when poza_bil then 'pozabilansowe' else 'bilansowe' end as napis_bil,
                                     sum(wn) as sum_kw_wn,
                                     sum(ma) as sum_kw_ma,
                                     sum(wn-ma) as sum_kw_sw
                              from ks_zsz z
                              join ks_plan_kont pk on pk.id=z.id_ks_plan_kont
                              join ks_zsz_m m on m.id_ks_zsz=z.id
                              where z.rok=:roka and z.ksiegi=:ksiegia and m.mc>0 and m.mc<=:mca
                                    and m.rodz='M'                                   
                              group by pk.poza_bil
                            ) y on x.poza_bil=y.poza_bil

                     ";
			// For the same firm, once wersjad is off, the comparison reads ks_zsz_md in place of
			// ks_zsz_m.
			if (idfirm == "DALROZA" && wersjad == false) s_dok = Replace(s_dok, "ks_zsz_m", "ks_zsz_md");
			SqlSetCommand(s_dok);
			SqlAddParameter("roka", roka);
			SqlAddParameter("ksiegia", ksiegia);
			SqlAddParameter("mca", mca);
			SqlOpenQuery(0, null);
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			LineMove(1, "p01");
			// The second pass prints the comparison rows in mode 31, with empty sort and
			// accumulation tables.
			SqlSorti("t1",TOrder, TKumul,  31);
		}
	}
}
