/*
 * Builds a printed list of absences for the records chosen in a grid. A00 resolves the ids and
 * passes step numbers 90 and 91 to RunAlgor; those numbers match the names A90, which opens the
 * SQL query over the ids, and A91, which sets report flags and prints the column headers. A00 then
 * registers header and footer steps and hands the alias t to SqlSorti. A01 prints one detail row
 * from t and advances the running number p1, which A00 resets to 1. Init declares the cell layouts
 * for the x and p row styles that DruP refers to by name.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public class BHF06DRU : QualaTro.Algor.ReportBase
    {
		public void A90()
        {
                
                // The scalar subselect joins kuide and its kuop2 text with a space into one
                // column, so the query yields seven columns, read as t[0] to t[6] in A01. st is
                // spliced as it stands between the parentheses of IN, so it must already be text
                // that forms a valid id list. The LEFT JOIN keeps temp rows with no match in
                // ka_perso, and their name fields come back empty. Rows sort by surname, first
                // name, person id, then start date, so one person's absences stay together in date
                // order even when two people share a name.
                s1 = 
                	@"SELECT  nr_prac,
            	    nazwisko,
       	    	    imie,
       	    	    (select kuide||' '||kuop2 from ka_kcslow kc where kc.kuide=t.kuide),
			            d_od,
	 	                d_do,
            	    nr_zwol
				            FROM ka_kurch_temp t
				            LEFT JOIN ka_perso p ON p.id=t.id_ka_perso
				            WHERE t.id in (" + st + ")\n" +	
			
				            @"ORDER BY nazwisko, imie, p.id, t.d_od
			                ;";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
        }
		public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Nieobecności E-ZLA";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // NAGLOWEK0 is run with step 0 before the column headers are printed.
            RunAlgor("NAGLOWEK0", 0);
            LineMove(1,2);
            // The two DruP calls split each label over rows p01 and p02, for example Nr above
            // Prac. Each call passes eight values, one per cell that Init defines for that row.
            // The first column, Lp., is filled with p1 in A01.
            DruP("p01", "Lp.", "Nr   ", "Nazwisko", " Imię", "Kod", "Data od", "Data do", "Nr  ");
            DruP("p02", "   ", "Prac.", "        ", "     ", "   ", "       ", "       ", "Zwol.");
        }
		public void A00()
        {
            p1 = 1;
            // T holds the id field as an array. Only T[0] is used, as the fallback when nothing is
            // selected in the grid.
            T = (object[])ReadField("id");
            st = GridSelRow();
            // With no grid selection, the report covers only the current record's id, so st then
            // names a single id for the IN list in A90.
            if (IsEmpty(st))
            {
                st = T[0];
            }
            raport = "BHF06DRU";
            // Step 90 runs only after st is set, because the query text in A90 embeds st.
            RunAlgor(raport,90);
            // selekcja is true only while step 91 runs here. It is reset before Header registers
            // step 91 again and Footer registers step 92.
            selekcja = true;
            RunAlgor(raport,91);
            selekcja = false;
            Header(raport,91);
            Footer(raport,92);
            // TOrder and TKumul are both built with Tabl(0). They are passed to SqlSorti with the
            // alias t, the same name that A01 indexes.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }	
        public void A01()
        {
            // Cells follow the SELECT order: nr_prac, nazwisko, imie, the joined code text, d_od,
            // d_do and nr_zwol, after the row number. p1 starts at 1 in A00 and grows by one after
            // each row, so the third printed row shows 3.
            DruP("p03", p1, t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
            p1 = p1 + 1;
        }

        public override void Init()
        {
            // Each x row style gets three cells, 37X, 5X and 43X, with the same widths for x00 to
            // x04. Only the alignment differs, and x04 passes false where x00 to x03 pass true.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 	// row
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// +/-
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// strona
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);       	// row
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);			// +/-
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// strona
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	    // row
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);			// +/-
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// strona
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	    // row
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);			// +/-
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// strona
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	    // row
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// +/-
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);		// strona
            // p00 defines eight red cells whose widths 4, 7, 21, 15, 22, 9, 8 and 11 sum to 97.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "22X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);		// naglowek i puste paski
            // p01 and p02 share the eight widths 4, 7, 31, 23, 26 and three times 14, so the two
            // header rows line up cell by cell.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek
	        Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	        // wiersze detail
	        Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p03", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p03", "23X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // The first four detail cells repeat the header widths, and the fifth uses 25Z where
		    // the headers use 26X. The sixth and seventh cells take a date pattern instead of a
		    // width, for d_od and d_do.
		    Rtf("p03", "25Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p03", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// parametry globalne
			Skala(1, 100);						  // skala dla wszystkich
			SeparatorBeforeFirstColumn("x04", false);	  // czy w stopce przed 1. kolumna ma byc pasek y/n
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// In the border calls, the 3 after 0 matches the three cells of the x rows, and the 8
			// used for the p rows below matches their eight cells.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// naglowek
			FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p01", 0, 8, 2, 2, 0, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p02", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p02", 0, 8, 2, 2, 0, KnownColor.Black);
	        // wiersze detail
	        FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 8, 0, 4, KnownColor.Black);
			BottomBorder("p03", 0, 8, 0, 4, 0, KnownColor.Black);
        }
    }
}
