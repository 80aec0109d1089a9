/*
 * Reads the master record's id_mg_velsavik, looks up the name of its linked warehouse, and fills
 * the grid from v_kpr with that warehouse's rows having opera '1' and positive stan. The index and
 * name typed in the SKPRKROPKI toolbar can narrow the rows further. It then sets the id_mg_kpr
 * combo source.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class KPRZEROU : AlgorBase
	{
		public void A00()
		{
			base.TGr = (object[])base.ReadFieldMaster(new string[]
			{
				"id_mg_velsavik"
			});
			base.s1 = "\r\n            \t\tSELECT mag.magazyn\r\n            \t\tFROM mg_velsavik velsavik\r\n            \t\tJOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd\r\n            \t";
			SqlSetCommand(base.s1);
			SqlAddParameter("idd", base.TGr[0]);
			SqlOpenQuery(0, null);
			// TMag[0], the warehouse name from the first row, feeds every filter below.
			base.TMag = (object[])ReadSelect(0);
			base.indeks = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_ind");
			base.nazwa = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_naz");
			// ~* is a case-insensitive regular-expression match, so toolbar text acts as a
			// pattern; an empty field drops its condition, e.g. index only gives the indek and
			// magazyn terms.
			if (Length(base.indeks) > 0)
			{
				if (Length(base.nazwa) > 0)
				{
					base.wh = ("opera = '1' and indek ~* '" + Quote(base.indeks) + "' and nazwa2 ~* '" + Quote(base.nazwa) + "' and magazyn = '" + Quote(base.TMag[0]) + "' and stan > 0");
				}
				else
				{
					base.wh = ("opera = '1' and indek ~* '" + Quote(base.indeks) + "' and magazyn = '" + Quote(base.TMag[0]) + "' and stan > 0");
				}
			}
			else if (Length(base.nazwa) > 0)
			{
				base.wh = ("opera = '1' and nazwa2 ~* '" + Quote(base.nazwa) + "' and magazyn = '" + Quote(base.TMag[0]) + "' and stan > 0");
			}
			else
			{
				base.wh = ("opera = '1' and magazyn = '" + Quote(base.TMag[0]) + "' and stan > 0");
			}
			GridSelect("*", "v_kpr", base.wh, "", "", "", "magazyn, indek, id");
			// Unlike the grid, the combo lists every opera '1' row, whatever its warehouse or
			// stock.
			base.sel = " select id as v, indek as k, id_mg_magazyny as \"|MR01.id_mg_magazyny\" from v_kpr where opera = '1' ";
			GridSetComboSelectMaster("id_mg_kpr", base.sel);
		}

		private static string Quote(object value)
		{
			// Doubles single quotes so the value fits inside the quoted literals; null becomes an
			// empty string.
			return value == null ? "" : value.ToString().Replace("'", "''");
		}
	}
}
