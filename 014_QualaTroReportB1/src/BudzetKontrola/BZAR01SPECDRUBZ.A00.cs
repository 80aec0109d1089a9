/*
 * Builds the filters and runs the calculation for a budget-control report, then sorts one working
 * table and reports error counts. A00 reads the period and ledger fields and the sub1–sub8
 * selection fields, and turns the set ones into two SQL condition strings. It resets the error
 * counters and runs algorithm 90. It then prints header 91, zeroes the counters and tables t0–t8,
 * and picks a sort and cumulation setup from n0.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
		public void A00()
		{
			cnn = 6;
			TRM = (Object[])ReadFieldMaster("rok", "mc", "ksiegi");
			roka = TRM[0];
			mca = TRM[1];
			rokKala = TRM[0];
			mcKala = TRM[1];
			ksiegia = TRM[2];
			b_analwyk = false;
			b_analplan = false;
			b_proczaaw = true;
			TR = (Object[])ReadField("sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8");
			// Each set selection value has its single quotes doubled, so O'Brien becomes O''Brien
			// and stays inside the SQL literal; empty fields add no condition.
			WarSelekt = "o.wersja="+1;
			if(!IsEmpty(TR[0]))
				WarSelekt = WarSelekt + " and o.sub2='" + Convert.ToString(TR[0]).Replace("'", "''") + "'::text";
			if(!IsEmpty(TR[3]))
				WarSelekt = WarSelekt + " and o.sub3='" + Convert.ToString(TR[3]).Replace("'", "''") + "'::text";
			if(!IsEmpty(TR[7]))
				WarSelekt = WarSelekt + " and o.sub8='" + Convert.ToString(TR[7]).Replace("'", "''") + "'::text";
			// The second filter keeps only rows whose payment date is after the latest statement
			// end date of bank B1 and whose f_p.sub8 is non-empty.
			WarSelekt2 = " f.data_zaplaty > (SELECT max(data_do) FROM ks_bank where id_sl_bank=(select id from sl_bank where kods='B1') )::date and f_p.sub8 is not null and f_p.sub8<>'' ";
			if(!IsEmpty(TR[0]))
				WarSelekt2 = WarSelekt2 + " and f_p.sub1='" + Convert.ToString(TR[0]).Replace("'", "''") + "'::text";
			if(!IsEmpty(TR[3]))
				WarSelekt2 = WarSelekt2 + " and f_p.sub4='" + Convert.ToString(TR[3]).Replace("'", "''") + "'::text";
			if(!IsEmpty(TR[7]))
				WarSelekt2 = WarSelekt2 + " and f_p.sub8='" + Convert.ToString(TR[7]).Replace("'", "''") + "'::text";
			// The counters are zeroed before RunAlgor, so the checks at the end report only what
			// is counted after this point.
			blad_p = 0;
			blad_w = 0;
			selekcja = true;
			RunAlgor("BZAR01SPECDRUBZ",90);

			Header("BZAR01SPECDRUBZ",91);
			lp_0 = 0; lp_1 = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0; lp_5 = 0; lp_6 = 0; lp_7 = 0; lp_8 = 0;
			t0 = SqlZerujT(t0); t1 = SqlZerujT(t1); t2 = SqlZerujT(t2); t3 = SqlZerujT(t3); t4 = SqlZerujT(t4); t5 = SqlZerujT(t5); t6 = SqlZerujT(t6); t7 = SqlZerujT(t7); t8 = SqlZerujT(t8);
			tp1 = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
			tp2 = Tabl(-1, -1, -1, -1, -1, -1, -1, 10, 11, 12);
			tp3 = Tabl(-1, -1, -1, -1,13, -1, -1, -1, -1, -1);
			// With nn = 1, n0 is 8, so t1 is sorted on column 9 with cumulation on column 0; each
			// lower n0 uses the next table and adds one more cumulation column.
			n0 = 9 - nn; 

			switch((Int32)n0)
			{
				case 8:
					TOrder = Tabl(9);
					TKumul = Tabl(0);
					SqlSorti("t1", TOrder, TKumul, n0);
					break;
				case 7:
					TOrder = Tabl(11);
					TKumul = Tabl(2, 0);
					SqlSorti("t2", TOrder, TKumul, n0);
					break;
				case 6:
					TOrder = Tabl(13);
					TKumul = Tabl(4, 2, 0);
					SqlSorti("t3", TOrder, TKumul, n0);
					break;
				case 5:
					TOrder = Tabl(15);
					TKumul = Tabl(6, 4, 2, 0);
					SqlSorti("t4", TOrder, TKumul, n0);
					break;
				case 4:
					TOrder = Tabl(17);
					TKumul = Tabl(9, 6, 4, 2, 0);
					SqlSorti("t5", TOrder, TKumul, n0);
					break;
				case 3:
					TOrder = Tabl(19);
					TKumul = Tabl(12, 9, 6, 4, 2, 0);
					SqlSorti("t6", TOrder, TKumul, n0);
					break;
				case 2:
					TOrder = Tabl(21);
					TKumul = Tabl(15, 12, 9, 6, 4, 2, 0);
					SqlSorti("t7", TOrder, TKumul, n0);
					break;
				case 1:
					break;
				// For n0 = 1 nothing is sorted, and any n0 outside 1–8 only sets x.
				default:
					x = 1;
					break;
			}
			// A separate warning line is printed for plan errors and for execution errors, each
			// with its count.
			if(blad_p > 0)
				DruP("f02", "", "", blad_p, "Wystąpiły błędy PLANU !!!!");
			if(blad_w > 0)
				DruP("e02", "", "", blad_w, "Wystąpiły błędy WYKONANIA !!!!");
		}
	}
}
