/*
 * Builds the SQL filters and working state for one report run and then hands off to the shared
 * report engine. It reads year, month and book from the master fields and up to eight sub filters.
 * From these it builds two WHERE fragments, resets counters and tables, and runs algorithm 90 and
 * header 91. It then sorts and totals one table, chosen by nn, and prints a warning line for any
 * counted plan or execution errors.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.BudzetKontrola
{
	using System;
	using Algor;

	public partial class BZAR01SPECDRUBP : ReportBase
	{
		public void A00()
		{
			// The returned array follows the order of the names, so index 0 is rok, 1 is mc and 2
			// is ksiegi; year and month are each copied into two base fields.
			base.TRM = (object[])ReadFieldMaster("rok", "mc", "ksiegi");
			base.roka = base.TRM[0];
			base.mca = base.TRM[1];
			base.rokKala = base.TRM[0];
			base.mcKala = base.TRM[1];
			base.ksiegia = base.TRM[2];
			base.b_analwyk = false;
			base.b_analplan = false;
			base.b_proczaaw = true;
			base.cnn = 5;
			base.TR = (object[])ReadField("sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8");
			// The filter always starts with version 1, and each non-empty sub value adds an AND
			// clause. For example, TR[0] = "X" gives "o.wersja=1 and o.sub2='X'::text".
			base.WarSelekt = "o.wersja=" + 1.ToString();
			if (!IsEmpty(base.TR[0]))
			{
				base.WarSelekt = base.WarSelekt + " and o.sub2='" + SqlLiteral((object)base.TR[0]) + "'::text";
			}
			if (!IsEmpty(base.TR[3]))
			{
				base.WarSelekt = base.WarSelekt + " and o.sub3='" + SqlLiteral((object)base.TR[3]) + "'::text";
			}
			if (!IsEmpty(base.TR[4]))
			{
				base.WarSelekt = base.WarSelekt + " and o.sub4='" + SqlLiteral((object)base.TR[4]) + "'::text";
			}
			if (!IsEmpty(base.TR[5]))
			{
				base.WarSelekt = base.WarSelekt + " and o.sub5='" + SqlLiteral((object)ToString(base.TR[5])) + "'::text";
			}
			// Only payments dated after the latest data_do of the bank whose kods is B1 pass this
			// filter. The same sub values are then matched against f_p columns sub1, sub4, sub5
			// and sub6.
			base.WarSelekt2 = " f.data_zaplaty > (SELECT max(data_do) FROM ks_bank where id_sl_bank=(select id from sl_bank where kods='B1') )::date";
			if (!IsEmpty(base.TR[0]))
			{
				base.WarSelekt2 = base.WarSelekt2 + " and f_p.sub1='" + SqlLiteral((object)base.TR[0]) + "'::text";
			}
			if (!IsEmpty(base.TR[3]))
			{
				base.WarSelekt2 = base.WarSelekt2 + " and f_p.sub4='" + SqlLiteral((object)base.TR[3]) + "'::text";
			}
			if (!IsEmpty(base.TR[4]))
			{
				base.WarSelekt2 = base.WarSelekt2 + " and f_p.sub5='" + SqlLiteral((object)base.TR[4]) + "'::text";
			}
			if (!IsEmpty(base.TR[5]))
			{
				base.WarSelekt2 = base.WarSelekt2 + " and f_p.sub6='" + SqlLiteral((object)ToString(base.TR[5])) + "'::text";
			}
			// The counters are zeroed before RunAlgor, so the checks at the end see only counts
			// set from here on.
			base.blad_p = 0;
			base.blad_w = 0;
			base.RunAlgor("BZAR01SPECDRUBP", 90);
			base.Header("BZAR01SPECDRUBP", 91);
			base.lp_0 = 0;
			base.lp_1 = 0;
			base.lp_2 = 0;
			base.lp_3 = 0;
			base.lp_4 = 0;
			base.lp_5 = 0;
			base.lp_6 = 0;
			base.lp_7 = 0;
			base.lp_8 = 0;
			base.t0 = SqlZerujT(base.t0);
			base.t1 = SqlZerujT(base.t1);
			base.t2 = SqlZerujT(base.t2);
			base.t3 = SqlZerujT(base.t3);
			base.t4 = SqlZerujT(base.t4);
			base.t5 = SqlZerujT(base.t5);
			base.t6 = SqlZerujT(base.t6);
			base.t7 = SqlZerujT(base.t7);
			base.t8 = SqlZerujT(base.t8);
			base.tp1 = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
			base.tp2 = Tabl(-1, -1, -1, -1, -1, -1, -1, 10, 11, 12);
			base.tp3 = Tabl(-1, -1, -1, -1, 13, -1, -1, -1, -1, -1);
			// The level is n0 = 9 - nn. For example, nn = 2 gives n0 = 7, so t2 is ordered by
			// column 11 and totalled over columns 3 and 0. Values outside 1..8 set x to 1 and sort
			// nothing.
			base.n0 = 9 - base.nn;
			switch ((int)base.n0)
			{
				case 8:
					base.TOrder = Tabl(9);
					base.TKumul = Tabl(0);
					SqlSorti("t1", base.TOrder, base.TKumul, base.n0);
					break;
				case 7:
					base.TOrder = Tabl(11);
					base.TKumul = Tabl(3, 0);
					SqlSorti("t2", base.TOrder, base.TKumul, base.n0);
					break;
				case 6:
					base.TOrder = Tabl(13);
					base.TKumul = Tabl(8, 3, 0);
					SqlSorti("t3", base.TOrder, base.TKumul, base.n0);
					break;
				case 5:
					base.TOrder = Tabl(15);
					base.TKumul = Tabl(11, 8, 3, 0);
					SqlSorti("t4", base.TOrder, base.TKumul, base.n0);
					break;
				case 4:
					base.TOrder = Tabl(17);
					base.TKumul = Tabl(14, 11, 8, 3, 0);
					SqlSorti("t5", base.TOrder, base.TKumul, base.n0);
					break;
				case 3:
					base.TOrder = Tabl(19);
					base.TKumul = Tabl(18, 14, 11, 8, 3, 0);
					SqlSorti("t6", base.TOrder, base.TKumul, base.n0);
					break;
				case 2:
					base.TOrder = Tabl(21);
					base.TKumul = Tabl(20, 18, 14, 11, 8, 3, 0);
					SqlSorti("t7", base.TOrder, base.TKumul, base.n0);
					break;
				case 1:
					base.TOrder = Tabl(23);
					base.TKumul = Tabl(23, 20, 18, 14, 11, 8, 3, 0);
					SqlSorti("t8", base.TOrder, base.TKumul, base.n0);
					break;
				default:
					base.x = 1;
					break;
			}
			// These checks run after any sorting, so the warnings come after the report body.
			if (base.blad_p > 0)
			{
				DruP("f02", "", "", base.blad_p, "Wystąpiły błędy PLANU !!!!");
			}
			if (base.blad_w > 0)
			{
				DruP("e02", "", "", base.blad_w, "Wystąpiły błędy WYKONANIA !!!!");
			}
		}

		/// <summary>
		/// Doubling single quotes keeps the value inside its quoted SQL literal, so a'b becomes
		/// a''b.
		/// </summary>
		private static string SqlLiteral(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}

#pragma warning restore 1591
