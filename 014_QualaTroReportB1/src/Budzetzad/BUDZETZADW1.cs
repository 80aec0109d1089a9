/*
 * Builds and runs a report query over planned turnover rows with nonzero amounts, limited to a
 * year, month and book range and joined to bank positions and bank names. A90 takes the SQL
 * template, may splice in an extra filter, then expands the sely and suby placeholders into
 * hierarchical code columns built from sub8 and the other sub fields. The loop and the second
 * switch both key off nn through n0, so the number of code columns and the grouping depth stay in
 * step. The shared fields hely and kony receive a legend and a code mask for the chosen depth, and
 * the query is opened only after its parameters are bound.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZADW1 : ReportBase
	{
		public void A90()
		{
			// The row comparison in WHERE orders by year, then month, then book, so a range from
			// (5,12,1) to (6,2,1) includes (6,1,9). The words sely and suby are placeholders, and
			// suby appears both in the select list and in ORDER BY.
			base.s1 = "\r\n                  SELECT kods,     nr_rap,       pozrap,\r\n                         sd,       ndowo,        lporz,\r\n                         to_char(d_dowodu,'yyyy-MM-dd'), nr_dowodu,    konto||'  '||opis,\r\n                         kwota,    p123,         konto,\r\n                         sely\r\n                         suby\r\n                  FROM (\r\n                      SELECT  s.kods,     b.nr_rap,       p.pozrap,\r\n                              o.sd,       o.ndowo,        o.lporz,\r\n                              o.d_dowodu, o.nr_dowodu,    coalesce(o.opis,'') as opis,\r\n                              o.kwota,    p.p123,         coalesce(o.konto,'') as konto,\r\n                              coalesce(o.sub1,'') as sub1,coalesce(o.sub2,'') as sub2,coalesce(o.sub3,'') as sub3,coalesce(o.sub4,'') as sub4,coalesce(o.sub5,'') as sub5,coalesce(o.sub6,'') as sub6,coalesce(o.sub7,'') as sub7,coalesce(o.sub8,'') as sub8,\r\n                              o.rok,o.ksiegi\r\n                       FROM ks_planobroty  o\r\n                       left join ( select id,id_ks_bank,pozrap,sub4 as p123\r\n                                   from ks_bank_poz\r\n                                 ) p on p.id=o.id_ks_bank_poz\r\n                       left join ks_bank b on b.id=p.id_ks_bank\r\n                       left join sl_bank s on s.id=b.id_sl_bank\r\n                       WHERE o.kwota<>0.00 and (o.rok_kal,o.mc_kal,o.ksiegi) between ( :arok::smallint, :amc::smallint, :aksiegi::smallint) and ( :brok::smallint, :bmc::smallint, :bksiegi::smallint)\r\n                       ) x\r\n                  ORDER BY suby,d_dowodu, ndowo\r\n            \t";
			if (base.WarSelekt != "")
			{
				// The extra condition goes right after WHERE and is joined with AND, so the amount
				// and period filters still apply; WarSelekt must be a valid SQL boolean expression
				// over the inner query's columns.
				base.s1 = this.Replace(base.s1, "WHERE", "WHERE " + base.WarSelekt + " AND ");
			}
			// nn sets how many code levels are emitted; with 6, the loop produces n0 values 8, 7,
			// 6, 5, 4, 3.
			base.nn = 6;
			base.hely = "";
			base.kony = "";
			base.suby = "";
			base.sely = "";
			int num = 1;
			while (num <= this.nn)
			{
				// n0 counts down from 8, so the first pass adds the shortest code (two characters
				// of sub8) and each later pass adds one more segment. Example: sub8 '8510195'
				// yields '85', then '85-1', '85-1-0', '85-1-0-19'.
				base.n0 = 9 - num;
				int num2 = (int)this.n0;
				switch (num2)
				{
				case 8:
					// Each selx adds two columns: the dashed code and its name, looked up for the
					// row's rok and ksiegi. The trailing comma is needed because sely sits
					// directly before suby in the select list.
					base.selx = "substring(sub8,1,2)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,";
					break;
				case 7:
					base.selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1),rok,ksiegi),";
					break;
				case 6:
					base.selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'      ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1),rok,ksiegi),";
					break;
				case 5:
					base.selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'     ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2),rok,ksiegi),";
					break;
				case 4:
					base.selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3,rok,ksiegi),";
					break;
				case 3:
					base.selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'-'||sub4||'        ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3||sub4,rok,ksiegi),";
					break;
				case 2:
					base.selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),";
					break;
				case 1:
					base.selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),";
					break;
				default:
					base.selx = "substring(sub8,1,2)||'    ', modulf1.nazwa_konta_temp('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,";
					break;
				}
				base.sely += base.selx;
				num++;
			}
			// 9 - nn gives the deepest level selected, 3 here, so suby groups and sorts by the
			// same six segments as the last code column.
			base.n0 = 9 - base.nn;
			int num3 = (int)this.n0;
			switch (num3)
			{
			case 8:
				base.suby = "substring(sub8,1,2) ";
				// kony is the code mask and hely its legend; cases 2 and 1 leave both empty from
				// the resets above.
				base.kony = "XX";
				base.hely = "XX = Funkcja ";
				break;
			case 7:
				base.suby = "substring(sub8,1,2),substring(sub8,3,1) ";
				base.kony = "XX-Y";
				base.hely = "XX = Funkcja   Y = Zadanie ";
				break;
			case 6:
				base.suby = "substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1) ";
				base.kony = "XX-Y-Z";
				base.hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie ";
				break;
			case 5:
				base.suby = "substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2) ";
				base.kony = "XX-Y-Z-WW";
				base.hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie  WW = działanie ";
				break;
			case 4:
				base.suby = "substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2),sub3 ";
				base.kony = "XX-Y-Z-WW-IN";
				base.hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie  WW = działanie  IN = Inspektorat ";
				break;
			case 3:
				base.suby = "substring(sub8,1,2),substring(sub8,3,1),substring(sub8,4,1),substring(sub8,5,2),sub3,sub4 ";
				base.kony = "XX-Y-Z-WW-IN-OB";
				base.hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie  WW = działanie  IN = Inspektorat  OB = obiekt";
				break;
			case 2:
				base.suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7 ";
				break;
			case 1:
				base.suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
				break;
			default:
				base.suby = "substring(sub8,1,2) ";
				base.kony = "XX";
				base.hely = "XX = Funkcja ";
				break;
			}
			// Both placeholders must be replaced before the command is set; otherwise the literal
			// words sely and suby remain in the SQL text.
			base.s1 = this.Replace(base.s1, "sely", base.sely);
			base.s1 = this.Replace(base.s1, "suby", base.suby);
			// An empty wersja defaults to "1" before it is bound.
			if (this.IsEmpty(base.wersja))
			{
				base.wersja = "1";
			}
			// The command is set first, then the six range bounds are bound by name to the :a and
			// :b placeholders, then the query is opened.
			this.SqlSetCommand(base.s1);
			this.SqlAddParameter("arok", base.roka);
			this.SqlAddParameter("amc", base.mca);
			this.SqlAddParameter("aksiegi", base.ksiegia);
			this.SqlAddParameter("brok", base.rokb);
			this.SqlAddParameter("bmc", base.mcb);
			this.SqlAddParameter("bksiegi", base.ksiegib);
			this.SqlAddParameter("wersja", base.wersja);
			this.SqlOpenQuery(0, null);
		}
	}
}
