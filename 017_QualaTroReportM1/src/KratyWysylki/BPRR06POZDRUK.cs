/*
 * Prints a packing list for one customer's shipment: each package on its pallets, with its
 * weights, height and order data, under a header that shows the recipient's name and address. A00
 * finds the shipment-customer id and stores it in a field. It then starts the data step (A90) and
 * the header step (A91), and sorts the result into rows that A01 prints. A90 runs two queries with
 * that id: one on query slot 2 for the recipient, and one on the default slot for the rows. Init
 * defines the three row styles that A91 and A01 print with.
 */
namespace QualaTro.Report.M1.KratyWysylki
{
	using System.Linq;
	using System.Drawing;
	using QualaTro.Algor;

	public class BPRR06POZDRUK : ReportBase
	{
		/// <summary>
		/// Set by A00 before any query runs. A90 passes it as the parameter to both of its queries,
		/// so every part of the report comes from this single shipment-customer row.
		/// </summary>
		object id_kr_wysylki_kontr;
		public  void A90()
		{
			// Every name and address part is wrapped in coalesce, because in PostgreSQL
			// concatenating a null gives null. The kontr join only matches when kp is 'K'. For 'P'
			// or 'Z' persons, kon is null and the name collapses to a single space instead of
			// null.
			sel_kontr = @"
                     select coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                            coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres
                     from kraty.wysylki_palety_spec ws
                     join kraty.kr_wysylki_palety wp on wp.id=ws.id_kr_wysylki_palety
                     join kraty.kr_wysylki_kontr  wk on wk.id=wp.id_kr_wysylki_kontr
                     LEFT JOIN kontr_perso    k_p ON k_p.id = wk.id_kontr_perso AND  k_p.kp::text = wk.zlepr
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     WHERE id_kr_wysylki_palety in (select id from kraty.kr_wysylki_palety where id_kr_wysylki_kontr = :id_kr_wysylki_kontr)
                     limit  1";
			SqlSetCommand(sel_kontr);
			SqlAddParameter("id_kr_wysylki_kontr", id_kr_wysylki_kontr);
			// Runs on slot 2, so the row query that opens later on the default slot does not
			// replace this result. TKlient[0] is the name and TKlient[1] is the address, and A91
			// prints both.
			SqlOpenQuery(2);
			TKlient = ReadSelect(2);

			// Returns nine columns in the order of the p01 layout in Init and of t[0]..t[8] in
			// A01. ORDER BY lporz sets the print order.
			select = @"
                     select ws.lporz,  wp.paletaa||' '||wp.paletab||' '||wp.paletac as palety, ws.waga_palet,
                            ws.rok_kal, ws.rejestr, ws.zlecenie, ws.paczkanr, ws. waga, ws.wysokosc
                     from kraty.wysylki_palety_spec ws
                     join kraty.kr_wysylki_palety wp on wp.id=ws.id_kr_wysylki_palety
                     join kraty.kr_wysylki_kontr  wk on wk.id=wp.id_kr_wysylki_kontr
                     WHERE id_kr_wysylki_palety in (select id from kraty.kr_wysylki_palety where id_kr_wysylki_kontr = :id_kr_wysylki_kontr)
                     ORDER BY ws.lporz";
			SqlSetCommand(select);
			// Binds the same id as a long, whereas the recipient query binds it untyped.
			SqlAddParameterT<long>("id_kr_wysylki_kontr", id_kr_wysylki_kontr);
			SqlOpenQuery();
		}

		public  void A91()
		{
			RunAlgor("NAGLOWEKKRA");
			// Draws the recipient label and the name and address read by A90. If that query
			// returned no row, these reads of TKlient depend on what ReadSelect(2) gives back.
			Draw("STR", "Odbiorca", "Verdana", 10, 0, 0, 0, 0, 12, 28, 0);
			Draw("STR", TKlient[0], "Verdana", 11, 0, 0, 0, 0, 37, 27, 0);
			Draw("STR", TKlient[1], "Verdana", 11, 0, 0, 0, 0, 37, 31, 0);
			Draw("STR", "Paczki kontrahenta :  WZ proforma", "Verdana", 15, 0, 0, 0, 0, 70, 37, 0);
			LineMove(1, 37);
			// Two header rows, p21 and p22, stack into two-line column titles; for example "Waga"
			// over "palet". Each has nine cells, matching the nine column definitions per style in
			// Init.
			DruP("p21", "Lp.", "Palety", "Waga", "Rok", "Rej.", "Zlecenie", "Numer", "Waga", "Wysokość");
			DruP("p22", "  ", "      ", "palet", "   ", "    ", "        ", "paczki", "paczki", "paczki");
		}


		public  void A00()
		{
			// From the PRR06SPECADN panel the selected record is one level lower, so the shipment
			// id comes from the master's master. The code then takes the first kr_wysylki_kontr
			// row for that shipment. LIMIT 1 has no ORDER BY, so if a shipment has several
			// customers, which one is chosen is not defined. From any other panel, the master id
			// is used directly.
			pn = PanelName();
			if (pn== "PRR06SPECADN")
			{
				T = ReadFieldMasterMaster("id");
				SqlSetCommand(" SELECT id FROM kraty.kr_wysylki_kontr WHERE id_kr_wysylki=:_id LIMIT 1 ");
				SqlAddParameter("_id", T[0]);
				SqlOpenQuery();
				T1 = ReadSelect();
				id_kr_wysylki_kontr = T1[0];
			}else{
				T = ReadFieldMaster("id");
				id_kr_wysylki_kontr = T[0];
			}
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);

			// Tabl(0) gives empty order and accumulation lists, so SqlSorti goes through the rows
			// in query order (lporz) with no extra sort keys and no running totals, and fills t
			// for each row.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}
		public  void A01()
		{
			// Prints one package row. Column 2 (waga_palet) and column 7 (waga) are numeric, which
			// is why p01 gives them the "####.00" and "#####.00" formats.
			DruP("p01", t[ 0], t[ 1], t[ 2], t[ 3], t[ 4], t[ 5], t[ 6], t[ 7], t[ 8]);
		}

    public override void Init()
		{
			// Each Rtf call appends one column definition to a row style, in cell order. Each
			// style used in A91 and A01 (p21, p22 and p01) has nine, one per query column. Widths
			// must stay the same across styles so headers line up with data; for example, the
			// second column is "14X" in every style.
			Rtf("p21", "3X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "xXXXXXX", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####.00", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#####.00", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			Skala(100, 100);
			FormatRow("p21", 2, 0, 5, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 5, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 1, 0, 5, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Border calls cover cells 0 through 9, so each printed row is fully boxed.
			TopBorder("p21", 0, 9, 1, 2, KnownColor.Black);
			BottomBorder("p21", 0, 9, 1, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 9, 1, 2, KnownColor.Black);
			BottomBorder("p22", 0, 9, 1, 2, 0, KnownColor.Black);
			TopBorder("p01", 0, 9, 1, 2, KnownColor.Black);
			BottomBorder("p01", 0, 9, 1, 2, 0, KnownColor.Black);
		}
	}
}
