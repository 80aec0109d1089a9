/*
 * Prints the material analysis for a project, comparing quantity issued with quantity mounted per
 * material and grouping materials by whether that difference is zero, positive or otherwise. A00
 * is the entry point: it asks for synthetic or analytical mode, opens the query in A90 and builds
 * the header in A91, then hands the rows to SqlSorti grouped on the sort letter. A01 prints one
 * material, preceded by a caption when the letter changes, and in analytical mode also its dated
 * movements. A02 prints a subtotal from t2 and rolls it into t3, and A03 prints t3 as the grand
 * total. Init defines the row styles that all of these print with.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.ProdukcjaRap
{	public class BDP03DRU : ReportBase 
	{
		/// <summary>
		/// Opens the main query for the project selected in DP03. Result columns by index: 0
		/// material id, 1 indek, 2 name, 3 unit, 4 issued, 5 mounted, 6 difference, 7 sort letter.
		/// </summary>
		public void A90()
		{
			// When the unit is '100szt', issued is scaled by 100 before mounted is subtracted. For
			// example, 2 issued and 150 mounted gives 200-150=50, which is positive, so the letter
			// is 'B'. A zero difference gives 'A', and a negative one gives 'C'. A NULL quantity
			// makes both comparisons NULL, so the row also falls to 'C'. Ordering by sort first
			// keeps each letter's rows together, which the group break in A01 relies on.
			s1="\n            \tSELECT id_mg_slin,\n            \t\t   indek,\n            \t\t   nazwa,\n            \t\t   jmiar,\n            \t\t   ilosc_w,\n            \t\t   ilosc_z,\n            \t\t   case when jmiar = '100szt' then 100*ilosc_w-ilosc_z else ilosc_w-ilosc_z end,\n            \t\t   case when case when jmiar = '100szt' then 100*ilosc_w-ilosc_z = 0 else ilosc_w-ilosc_z = 0 end then 'A'\n            \t\t        when case when jmiar = '100szt' then 100*ilosc_w-ilosc_z > 0 else ilosc_w-ilosc_z > 0 end then 'B'\n            \t\t   else 'C' end as sort\n            \tFROM produkcja.analiza_material( :DP03.id_projekt :: bigint ) x (id_mg_slin bigint, indek character varying(35), nazwa character varying(100), jmiar character varying(6), ilosc_w numeric, ilosc_z numeric, icolor integer)\n            \tORDER BY sort, indek\n            \t\t";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		/// <summary>
		/// Sets up the page header. The second heading row depends on wydruk, so A00 must set it
		/// before Header runs this.
		/// </summary>
		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Analiza materiału: pobór i montaż";
			raport_selekcja=true;
			// The report subtitle carries the project value read from the same DP03 source whose
			// id_projekt filters the query.
			raport_nazwa_rm1="Projekt "+ReadFieldSingle("DP03","projekt");
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0");
			// Seven headings after the style name, matching the seven columns that Init defines
			// for p21 and p22.
			DruP(new []{"p21", "Lp.", "Indek", "Nazwa", "Jm", "Ilość ", "Ilość ", "Różnica"});
			// Analytical detail lines put a date under Indek and a person under Nazwa, so only
			// that mode labels those columns.
			if(wydruk=="S")
				DruP(new []{"p22", "   ", "     ", "     ", "  ", "wydana", "montaż", "       "});
			else
				DruP(new []{"p22", "   ", "Data ", "Osoba", "  ", "wydana", "montaż", "       "});
		}
		/// <summary>
		/// Entry point. It stops before anything is printed if the prompt is cancelled or left
		/// empty. Any other answer is kept in wydruk, and A01 treats only "A" as analytical.
		/// </summary>
		public void A00()
		{
			wydruk=MyInputBox("ComboBox", "Wydruk syntetyczny czy analityczny?", "S", " SELECT 'A' as v, 'Analityczny' as k UNION SELECT 'S' as v, 'Syntetyczny' as k ");
			if((wydruk=="Cancel")||(IsEmpty(wydruk)))
				return;
			// Registers each of the seven printed columns under a readable label, passing true for
			// every one.
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Indek", true);
			ColumnHide("p02", "Nazwa", true);
			ColumnHide("p03", "Jednostka miary", true);
			ColumnHide("p04", "Ilość wydana", true);
			ColumnHide("p05", "Ilość montaż", true);
			ColumnHide("p06", "Różnica", true);
			// lp numbers the materials. srt starts as "?", which no sort letter equals, so the
			// first row always prints its group caption.
			lp=0;
			srt="?";
			// selekcja is true only around opening the query and building the header.
			selekcja=true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja=false;
			// Both accumulators start with eight slots that mirror the query's columns, with zeros
			// in the three quantity slots at indexes 4 to 6.
			t2=Tabl(0, 0, "", "", "", 0m, 0m, 0m);
			t3=Tabl(0, 0, "", "", "", 0m, 0m, 0m);
			// Groups are keyed on column 7, the sort letter, so each change of letter marks a
			// group boundary.
			TOrder=Tabl(7);
			TKumul=Tabl(1, 0);
			SqlSorti("t", TOrder, TKumul);
		}
		/// <summary>
		/// Handles one material row. It prints a caption on a new group, the optional movement
		/// lines, then the material line, and adds the row into t2.
		/// </summary>
		public void A01()
		{
			// A change of letter means a new group has begun. Because of the query's ORDER BY,
			// each caption appears once per letter.
			if(t[7]!=srt)
			{
				// 'A' means issued equals mounted (settled). 'B' means more was issued than
				// mounted. Anything else means more was mounted than issued.
				if(t[7]=="A")
					opis="Materiały rozliczone";
				else
					if(t[7]=="B")
						opis="Materiały wydane a nie zamontowane w całości";
					else
					    opis="Materiały zamontowane a nie wydane w całości";
				DruP("p05",opis,"","","","","","");
				srt=t[7];
			}
			// Counted once per material, so a material's movement lines and its summary line share
			// one number.
			lp=lp+1;
			if(wydruk=="A")
			{
				// Fetches the material's individual movements ordered by date. The function takes
				// the project id and the material id from column 0.
				s2="\n            \t\t\tSELECT ilosc_w, ilosc_z, to_char(data,'dd.MM.yyyy'), osoba\n            \t\t\tFROM produkcja.analiza_material_a( :DP03.id_projekt :: bigint, :_id_mg_slin:: bigint ) x(id_mg_slin bigint, indek character varying(35), nazwa character varying(100),jmiar character varying(6), ilosc_w numeric, ilosc_z numeric, data date, osoba text)\n            \t\t\tORDER BY data\n            \t\t\t";
				SqlSetCommand(s2);
				// The parameter name must match :_id_mg_slin in the command text above.
				SqlAddParameterT<long>("_id_mg_slin", t[0]);
				SqlOpenQuery(2);
				dynamic TWyAs;
				// Movement fields are issued, mounted, formatted date and person. They print in
				// the Indek and Nazwa slots, with the unit and difference left blank.
				while(SqlRead(2, out TWyAs))
					DruP("p01", lp, TWyAs[2], TWyAs[3], "", TWyAs[0], TWyAs[1], "");
			}
			// The material's summary line prints after its movements, so in analytical mode the
			// details appear above the total they add up to.
			DruY("p02", lp, t[1], t[2], t[3], t[4], t[5], t[6]);
			// Only slots 4 to 6 of t2 are ever printed, so these are the running group sums of
			// issued, mounted and difference.
			t2=TablSum(t2, t);
		}
		/// <summary>
		/// Closes a group: prints its sums, adds them to the grand total, and clears t2.
		/// </summary>
		public void A02()
		{
			// The four leading blanks place the sums under the three quantity columns. This
			// matches the p03 borders, which start at column 4.
			DruP("p03", "", "", "", "", t2[4],t2[5],t2[6]);
			t3=TablSum(t3, t2);
			// Without this reset the next group's subtotal would also include this group's sums.
			t2=Tabl(0, 0, "", "", "", 0m, 0m, 0m);
		}
		/// <summary>
		/// Prints the grand total. "Suma" sits in column 3, which is why the p04 borders start one
		/// column earlier than those of p03.
		/// </summary>
		public void A03()
		{
			DruP("p04", "", "", "", "Suma", t3[4],t3[5],t3[6]);
		}
		/// <summary>
		/// Each Rtf call adds one column to a named row style, in print order, with a width or
		/// format, a font, an alignment, a flag and three colours. After that, FormatRow and the
		/// border calls style whole rows.
		/// </summary>
		public override void Init()
		{
			// The x rows use three columns of widths 37, 5 and 43 in Courier and dark slate gray,
			// unlike the seven-column p rows.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The heading styles p21 and p22 use widths 3, 10, 31, 4, 9, 9 and 9, and the data
			// rows repeat these, so the columns line up.
			Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 and P00 share the seven-column layout but print in red.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 is the analytical movement line. Its date and person columns are italic so that
			// they stand apart from the bold material line p02.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial8Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "31Y", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In the three sections inside the braces, the third is a blank, so a zero quantity
			// prints as empty rather than 0.00.
			Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "31Y", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "31X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is the subtotal row. Only its quantity columns are bold.
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "31X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 is the grand total row. The unit column is bold as well, because it holds the
			// "Suma" label.
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 is the group caption. Its first column is bold italic and left aligned, so the
			// caption text printed there can run past the 3-wide column.
			Rtf("p05", "3X", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "31X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			Skala(1, 100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p03", false);
			SeparatorBeforeFirstColumn("p04", false);
			// The numeric arguments differ between the data rows (p01, p02, p03, p04, p05) and the
			// headings (p21, p22). P02 differs from p02 only in its first value.
			FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// The p01 borders stop at 6 where the other rows use 7, and the last column of p01 is
			// always printed blank.
			TopBorder("p01", 0, 6, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 6, 1, 4, 0, KnownColor.Black);
			TopBorder("p02", 0, 7, 0, 4, KnownColor.Black);
			BottomBorder("p02", 0, 7, 1, 4, 0, KnownColor.Black);
			TopBorder("P02", 0, 7, 0, 4, KnownColor.Black);
			BottomBorder("P02", 0, 7, 1, 4, 0, KnownColor.Black);
			// The border start values 4 for p03 and 3 for p04 match the first non-blank column
			// each of those rows prints.
			TopBorder("p03", 4, 7, 0, 4, KnownColor.Black);
			BottomBorder("p03", 4, 7, 1, 4, 0, KnownColor.Black);
			TopBorder("p04", 3, 7, 0, 4, KnownColor.Black);
			BottomBorder("p04", 3, 7, 1, 4, 0, KnownColor.Black);
			TopBorder("p05", 0, 7, 0, 4, KnownColor.Black);
			BottomBorder("p05", 0, 7, 1, 4, 0, KnownColor.Black);
			TopBorder("p21", 0, 7, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 7, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 7, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
		}
	}
}
