/*
 * Finishes one pallet's block of a shipment report. It prints a totals row from the accumulated t2
 * values, then lists the pallet items found for id_palety and adds each row's mass into masa_p. It
 * then draws a shaded summary box where the gross weight is the net total t2[5] plus masa_p, and
 * optionally adds signature lines. Finally it clears masa_p, t2 and lp so the next pallet starts
 * from zero.
 */
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using QualaTro.Algor;
using QualaTro.Report.M1;

namespace QualaTro.Report.M1.KratyWysylki
{
	public partial class BPRR06KPOZDRUK2 : ReportBase
	{
		// Paleta
		public void A02()
		{
			lpp += 1;
			
			// The totals row reads t2 before it is cleared at the end of this method, so it must
			// come first.
			DruP("p02", "", "", DTVRead("LANG", "t_suma", 3), t2[2], "", "", t2[5]);
			lp += 1;
			
			// Each of the three pallet columns of one kr_wysylki_palety row becomes a row with
			// quantity 1. The inner joins drop any column whose code has no case-insensitive match
			// in mg_slin. Grouping then merges repeats: paletaa and paletab both "X" with masa_j
			// 20 give one row with ilosc 2 and masa 40.
			palety = "\r\n            \tselect paleta, sum(ilosc) as ilosc, masa_j, sum(ilosc*masa_j) as masa\r\n            \t\t   from (\r\n            \t\t\t  select paletaa as paleta, 1 as ilosc, masa_j\r\n            \t\t\t  from kraty.kr_wysylki_palety p\r\n            \t\t\t  join mg_slin s on upper(s.indek) = upper(paletaa)\r\n            \t\t\t  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id\r\n            \t\t\t  where p.id = :id_kr_wysylki_palety\r\n            \t\t\t  union all\r\n            \t\t\t  select paletab as paleta, 1 as ilosc, masa_j\r\n            \t\t\t  from kraty.kr_wysylki_palety p\r\n            \t\t\t  join mg_slin s on upper(s.indek) = upper(paletab)\r\n            \t\t\t  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id\r\n            \t\t\t  where p.id = :id_kr_wysylki_palety\r\n            \t\t\t  union all\r\n            \t\t\t  select paletac as paleta, 1 as ilosc, masa_j\r\n            \t\t\t  from kraty.kr_wysylki_palety p\r\n            \t\t\t  join mg_slin s on upper(s.indek) = upper(paletac)\r\n            \t\t\t  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id\r\n            \t\t\t  where p.id = :id_kr_wysylki_palety\r\n            \t\t) x\r\n            \t\tgroup by 1, masa_j\t";
			SqlSetCommand(palety);
			SqlAddParameterT<long>("id_kr_wysylki_palety", id_palety);
			// Query slot 2 is the same slot the loop below reads from.
			SqlOpenQuery(2, null);
			
			dynamic e;
			while (SqlRead(2, out e))
			{
				DruP("p01", lp, "", DTVRead("LANG", "t_paleta", 3), e[1], DTVRead("LANG", "t_paleta_jmiar", 3), e[2], e[3]);
				// masa_p grows across all rows and is cleared only at the end, so it must be zero
				// when this method starts.
				masa_p = masa_p + e[3];
				lp += 1;
			}
			
			// The position is taken after the rows, so the box sits below the last printed row.
			y = GetPosY();
			
			Draw("REC", 5, y + 5, 198, 10, 0, 0, 0, 1);
			Draw("BOX", 5, y + 5, 198, 10, 240, 240, 240);
			Draw("STR", DTVRead("LANG", "t_ciezar_paczki_netto", 3), "Verdana", 8, 0, 0, 0, 0, 7, y + 6, 0);
			Draw("STR", DTVRead("LANG", "t_ciezar_paczki_brutto", 3), "Verdana", 8, 0, 0, 0, 0, 7, y + 11, 0);
			
			Draw("STR", Format(ToString(t2[5]), "###### ##0.00##"), "Verdana", 8, 1, 0, 0, 0, 89, y + 6, 0, 1);
			// The gross figure is the net t2[5] plus the pallet masses summed in the loop.
			Draw("STR", Format(ToString(t2[5] + masa_p), "###### ##0.00##"), "Verdana", 8, 1, 0, 0, 0, 89, y + 11, 0, 1);
			
			Draw("STR", DTVRead("LANG", "t_wymiary_paczki", 3), "Verdana", 8, 0, 0, 0, 0, 90, y + 6, 0);
			Draw("STR", DTVRead("LANG", "t_suma_krat_i_stopni", 3), "Verdana", 8, 0, 0, 0, 0, 90, y + 11, 0);
			
			Draw("STR", t2[7], "Verdana", 8, 1, 0, 0, 0, 202, y + 6, 0, 1);
			Draw("STR", t2[2], "Verdana", 8, 1, 0, 0, 0, 202, y + 11, 0, 1);
			
			// Podpisy
			if (ToBool(podpisy))
			{
				y += 30;
				
				Draw("STR", DTVRead("LANG", "t_odebral", 3) + " ..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
				Draw("STR", DTVRead("LANG", "t_odebral_dnia", 3) + " ...........................", "Verdana", 8, 0, 0, 0, 0, 140, y, 0, 1);
				Draw("STR", Mag[2], "Verdana", 9, 0, 0, 0, 0, 115, y - 2, 0);
				
				y += 10;
				
				Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
				if (!IsEmpty(DTVRead("LANG", "t_odebral_podpis", 3)))
				{
					// ToInt truncates both widths before they are halved. For example, a dotted
					// width of 40 and a caption width of 20 give x = 75 - 20 - 10 = 45.
					x = 75 - ToInt(LengthText("..................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG", "t_odebral_podpis", 3), "Verdana", 8, 0)) / 2d;
					Draw("STR", DTVRead("LANG", "t_odebral_podpis", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 4, 0);
				}
				
				Draw("STR", "........................................", "Verdana", 8, 0, 0, 0, 0, 190, y, 0, 1);
				
				if (!IsEmpty(DTVRead("LANG", "t_sporzadzil_1", 3)))
				{
					x = 190 - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG", "t_sporzadzil_1", 3), "Verdana", 8, 0)) / 2d;
					Draw("STR", DTVRead("LANG", "t_sporzadzil_1", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 4, 0);
				}
				if (!IsEmpty(DTVRead("LANG", "t_sporzadzil_2", 3)))
				{
					x = 190 - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG", "t_sporzadzil_2", 3), "Verdana", 8, 0)) / 2d;
					Draw("STR", DTVRead("LANG", "t_sporzadzil_2", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 9, 0);
				}
			}
			
			// The reset comes after drawing. Clearing it earlier would print a gross equal to net,
			// and keeping it would add this pallet's mass to the next gross.
			masa_p = 0;
			
			t2 = SqlZerujT(t2);
			lp = 0;
		}
		// END
	}
}
