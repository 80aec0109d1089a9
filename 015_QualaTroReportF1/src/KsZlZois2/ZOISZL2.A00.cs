/*
 * Sets up and runs the F1 statistics report for one period. A00 first settles the wersjad flag,
 * copies the period into the b fields and clamps the p31/p32 levels. It then resets six 17-slot
 * accumulator rows and prints a sorted pass ending in a Razem total. Afterwards it builds a
 * statistics query, narrowed by WarSelekt2 when given, reads its rows into T2003 and draws a
 * warning text when IsSelect is set.
 */
using System.Collections.Generic;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois2 {
	public partial class ZOISZL2 : ReportBase {
		public void A00() {
			wersjad = IsEmpty(wersjad) ? true : wersjad;
			TN = RMArchiw("F1",roka,mca);
			// For DALROZA with TN from RMArchiw set, the +Bufor option is switched off, and its
			// selection-table row (label in column 1, value in column 3) is updated to match.
			if(idfirm == "DALROZA" && TN && wersjad) {
				wersjad = false;
				var wierszBufor=((List<List<dynamic>>)(GetPrinter().TabelkaSelekcji)).Find(x=>x[1]=="Drukować dane +Bufor");
				if(wierszBufor!=null) wierszBufor[3]=wersjad;
			}
			rokb = roka;
			mcb = mca;
			ksiegib = ksiegia;
			rokKalb = rokKala;
			mcKalb = mcKala;
			if(roka == rokb) {
				if(IsEmpty(p31))p31 = 16;
				if(IsEmpty(p32))p32 = 3;
				// Clamp the levels: p31 outside 0..16 becomes 16, p32 outside 1..16 becomes 3, and
				// p32 never exceeds p31; e.g. p31=2, p32=3 gives p32=2.
				p31 = p31 < 0 || p31 > 16 ? 16 : p31;
				p32 = p32 < 1 || p32 > 16 ? 3 : p32;
				p32 = p31 < p32 ? p31 : p32;
				if(IsEmpty(pozabil))pozabil = false;
				if(IsEmpty(druk_bo))druk_bo = true;
				if(IsEmpty(druk_mc))druk_mc = true;
				druk_rok = druk_bo;
				if(IsEmpty(druk_naz))druk_naz = true;
				salda_zero = IsEmpty(salda_zero) ? false : salda_zero;
				zest_zb = (mca != mcb);
				A87();
				A90();
				orientacja = SetOrientation("p21");
				// Each row holds five text columns and twelve decimal amounts; ty supplies the
				// amounts in the Razem line printed below.
				tr = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				ts = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				tx = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				ty = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				tb = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				tk = Tabl(new object[] {"","","","","",0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m,0m});
				fl_r = false;
				fl_s = true;
				konto_old = "";
				beg_rap = "Poczatek raportu";
				kon_rap = "razem narast.";
				selekcja = true;
				Header(raportShort,91);
				selekcja = false;
				Footer(raportShort,92);
				il_linii = 0;
				TQ = Tabl(2,-1,4,5,6,7,8,9,10,11,12,13,14,-2,3,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,15,16);
				// When p31 is above p32, rows are ordered by column 0 and cumulated on column 3;
				// otherwise they are ordered by columns 0 and 2 and cumulated on column 0.
				if(p31>p32) {
					TOrder = Tabl(0);
					TKumul = Tabl(3);
					SqlSorti("t1",TOrder,TKumul,41);
					DruP("p05","Razem","","",ty[5],ty[6],ty[7],ty[8],ty[9],ty[10],ty[11],ty[12],ty[13],ty[14],ty[15],ty[16]);
				} else {
					TOrder = Tabl(0,2);
					TKumul = Tabl(0);
					SqlSorti("t1",TOrder,TKumul,51);
					DruP("p05","Razem","","",ty[5],ty[6],ty[7],ty[8],ty[9],ty[10],ty[11],ty[12],ty[13],ty[14],ty[15],ty[16]);
				}
				DTVRemove("Q*");
			}
			// The dziennik variant of the statistics function is used only for DALROZA with
			// wersjad false.
			s2 = idfirm == "DALROZA" && wersjad == false ? @"
                SELECT * FROM modulf1.statystyka_sta_obr_dziennik(:_roka :: int2,:_ksiegia :: int2, :_mca :: int2) 
                s (prrmm varchar,konto varchar,rok_kal int2,mc_kal int2,
                stany numeric,obr numeric,blad numeric,id_ks_oddzial bigint,ksiegi int2) 
                WHERE true
                       " : @"
                SELECT * FROM modulf1.statystyka_sta_obr(:_roka :: int2,:_ksiegia :: int2, :_mca :: int2) 
                s (prrmm varchar,konto varchar,rok_kal int2,mc_kal int2,
                stany numeric,obr numeric,blad numeric,id_ks_oddzial bigint,ksiegi int2) 
                WHERE true
                    ";
			// The WHERE true placeholder is replaced with the selection condition.
			if(!IsEmpty(WarSelekt2))s2 = Replace(s2,"true",WarSelekt2);
			SqlSetCommand(s2);
			SqlAddParameter("_mca",mca);
			SqlAddParameter("_roka",roka);
			SqlAddParameter("_ksiegia",ksiegia);
			SqlOpenQuery(0,null);
			T2003 = ReadSelect(0);
			if(IsSelect)Draw(new object[] {"STR","Statystyka jest niezgodna !!!","Arial",14,2,250,0,0,285,25,0,1});
		}
	}
}
