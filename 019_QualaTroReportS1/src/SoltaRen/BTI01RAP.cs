/*
 * Prints a fixed-asset inventory sheet whose item rows are left blank to be filled in by hand.
 * Init declares the row templates p00 to p06 and the page layout. A00 starts the run through
 * RunAlgor; the numbers it passes (90, 91), like the 92 passed in A02, match this class's A90, A91
 * and A92. A90 loads the group chosen by :TI01.id into TGr and Dane, and A91 and A01 read TGr by
 * column index, so A90 must run before either. A91 draws the heading and column titles, A01 prints
 * the blank rows, and A02 ends with a total row and the signature block.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
	public class BTI01RAP : ReportBase
	{

		/// <summary>
		/// Each template gets eight Rtf calls, one per cell. The eight values every DruP call in
		/// this class passes line up with these calls in order, so adding or removing a cell here
		/// means changing every DruP call for that template.
		/// </summary>
		public override void Init()
		{
			Rtf("p00","3X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","12X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","34X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","17X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","14X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","25X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","14X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","32X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","25X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 is the blank entry row A01 repeats. Its third cell uses width "31Z" and left
			// alignment, where the matching p01 heading cell is "32X" and centred.
			Rtf("p03","31Z",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","25X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p04 and p05 use Arial 9 and carry the heading and signature text in A91 and A92, not
			// table rows. p05 bolds its third to fifth cells, which hold the "Spis rozpoczęto" and
			// "Spis zakończono" texts in A91.
			Rtf("p04","5X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","10X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","7X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","13X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","12X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","4X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","28Y",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","5X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","10X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","7X",Fonts.Arial9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","13X",Fonts.Arial9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","12X",Fonts.Arial9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","4X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","28Y",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","4X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","13X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","36X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","10X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","19X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

            MarginesInit(2, 0, 0, 2);
            Orientacja(false);

            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04",false);
            SeparatorBeforeFirstColumn("p05",false);
            SeparatorBeforeFirstColumn("p06",false);

			// Each of p01 to p06 gets a FormatRow call plus a top and bottom border; p00 gets
			// neither.
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01", 0, 8, 2, 3, KnownColor.Black);
			BottomBorder("p01", 0, 8, 2, 3, 0, KnownColor.Black);

			FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02", 0, 8, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 8, 0, 3, 0, KnownColor.Black);

			FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p03", 0, 8, 1, 3, KnownColor.Black);
			BottomBorder("p03", 0, 8, 1, 3, 0, KnownColor.Black);

			FormatRow("p04", 0, 0, 0, 0, 8, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p04", 0, 8, 1, 4, KnownColor.Black);
			BottomBorder("p04", 0, 8, 1, 4, 0, KnownColor.Black);

			FormatRow("p05", 0, 0, 0, 2, 2, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p05", 0, 8, 0, 2, KnownColor.Black);
			BottomBorder("p05", 0, 8, 0, 2, 0, KnownColor.Black);

			FormatRow("p06", 1, 0, 0, 0, 6, Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p06", 0, 8, 1, 3, KnownColor.Black);
            BottomBorder("p06", 3, 7, 1, 3, 0, KnownColor.Black);


        }

        public void A00()
        {

            // These fields are reset at the start of every run. ilosc is replaced by TGr[8] in
            // A01.
            p1 = 0;
            p2 = 36;
            ilosc = 0;

            raport = "BTI01RAP";

            // Step 90 runs first so TGr and Dane are filled before step 91 draws the heading from
            // TGr[1], TGr[2], TGr[9] and TGr[10].
            RunAlgor(raport, 90);

            // selekcja is true only while step 91 runs and is cleared straight after, so the steps
            // that follow see it as false.
            selekcja = true;

            RunAlgor(raport, 91);

            selekcja = false;

            Header(raport, 91);

            TOrder = Tabl(0);

            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

        }

        public void A01()
        {

            // TGr[8] is coalesce(grp.i_pozycji,35), the ninth column of A90's first query. A group
            // with no i_pozycji therefore gets 35 blank rows, and a value of 0 or less prints
            // none.
            ilosc = TGr[8];

            // Each pass prints one bordered p03 row of single spaces, giving an empty line for one
            // item to be written in by hand.
            for (int i = 0; (Convert.ToBoolean((i < ilosc))); i++)
            {
                DruP("p03", " ", " ", " ", " ", " ", " ", " ", " ");
            }

        }

        public void A02()
        {

            // "RAZEM" goes in the third cell, which p06 declares 36 wide and right-aligned. This
            // puts the label flush against the cells that follow it.
            DruP("p06", "", "", "RAZEM", "", " ", "", " ", " ");

            // Step 92 prints the sheet totals and signatures after the RAZEM row, so it has to
            // come last.
            RunAlgor(raport, 92);

        }

        public void A90()
        {

            // The column order of this SELECT fixes the TGr indexes used elsewhere: 1 and 2 are
            // the start and end dates, 8 the row count, 9 rodzaj and 10 sposob.
            s2 = @"
            		SELECT to_char(grp.d_inwentaryzacji, 'dd.MM.yyyy r.') as d_inw,
                   		  to_char(grp.d_poczatek,'dd.MM.yyyy r.') as d_spisu_od,
            			  to_char(grp.d_koniec,'dd.MM.yyyy r.') as d_spisu_do,
            			  grp.przewodniczacy,
            			  grp.czlonek1,
            			  grp.czlonek2,
            			  grp.czlonek3,
            			  grp.os_materialna,
            			  coalesce(grp.i_pozycji,35),
                          grp.rodzaj,
                          grp.sposob,
                          grp.osoba_obecna1,
                          grp.osoba_obecna2,
                          grp.opis_numeru_ark 
            		FROM st_grupa grp 
                    WHERE grp.id = :TI01.id
            	";

            SqlSetCommand(s2);
            SqlOpenQuery();
            TGr = ReadSelect();

            // Builds one label for the group from the first non-null of department, person, place
            // of use, KŚT group and ST kind. In PostgreSQL, || with a NULL operand yields NULL, so
            // when a left join finds no row, or its kods or opis is NULL, that line drops out and
            // the next is tried. For example, a group with no department but with a person gives
            // 'OSOBA: ' followed by that person's kods and opis. ::varchar binds tighter than ||,
            // so it casts only the opis column.
            s1 = @"
            select
            		''::varchar,
            		to_char(a.d_inwentaryzacji,'dd.mm.yyyy'::text),
            		coalesce(
            		    'DZIAŁ: '||d.kods||' '||d.opis::varchar,
            		    'OSOBA: '||o.kods||' '||o.opis::varchar,
            		    'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,
            		    'GRUPA KŚT '||a.st_kst,
            		    'RODZAJ ST '||a.st_grupa
            		    )
            from st_grupa a
            left join st_dzial d on d.id = a.id_st_dzial
            left join st_osoba o on o.id = a.id_st_osoba
            left join st_miejsce m on m.id = a.id_st_miejsce
            where a.id = :TI01.id
            ";
            // TGr is read from the first query before SqlSetCommand switches to s1.
            SqlSetCommand(s1);
            SqlOpenQuery();
            Dane = ReadSelect();
        }

        public void A91()
        {

            // The raport_* fields are set before RunAlgor("NAGLOWEK0", 0) so that step sees them.
            // raport_nazwa_rm2 carries the sheet title with a dotted gap for the sheet number.
            raport_strona = false;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "Arkusz inwentaryzacyjny środki trwałe nr .............";
            raport_selekcja = false;
            raport_data = false;

            RunAlgor("NAGLOWEK0", 0);

            // Draw places text at fixed coordinates rather than in a row. The labels at 160 and
            // the values at 161 share the y values 14 and 19, so each value sits beside its label.
            Draw("STR", "Strona ....../......", "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);

            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 8, 0, 0, 0, 0, 160, 14, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 8, 0, 0, 0, 0, 160, 19, 0, 1);


            // TGr[9] is grp.rodzaj. When it is empty, a dotted line is drawn instead so the kind
            // can be written in by hand.
            if (!IsEmpty(TGr[9]))
            {
                Draw("STR", TGr[9], "Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0);
            }


            // TGr[10] is grp.sposob and falls back to a dotted line in the same way.
            if (!IsEmpty(TGr[10]))
            {
                Draw("STR", TGr[10], "Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0);
            }

            LineMove(3, 1);
            // An idfirm of "PEC" changes only the committee caption; the same test in A92 changes
            // the signature caption to match.
            if (idfirm != @"PEC")
            {
                DruP("p04", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej", "", "", "");
            }
            else
            {
                DruP("p04", "Skład Zespołu Spisowego", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej", "", "", "");
            }
            // The dotted strings are lines for handwritten names. Chairperson and member lines use
            // the third cell, while the materially responsible person and the other attendees use
            // the fifth.
            DruP("p04", "Przewodniczący", " ", "........................................................", "", "......................................................................................", "", "","");
            DruP("p04", "Członkowie\t", "   ", "........................................................", "", "Inne osoby obecne przy spisie:", "  ", "","");
            DruP("p04", "", "\t\t\t ", "........................................................", "", "......................................................................................", "", "","");
			DruP("p04", "", "\t\t\t ", "........................................................", "", "......................................................................................", "", "", "    ");

            // TGr[1] and TGr[2] are d_spisu_od and d_spisu_do, which A90's to_char has already
            // turned into text.
            DruP("p05", "", "", "Spis rozpoczęto: " + TGr[1], "", "Spis zakończono: " + TGr[2], "", "", "");

            LineMove(1, 2);


            // The eight column titles fill the eight p01 cells and head the blank p03 rows that
            // A01 prints.
            DruP("p01", "Lp.", "Numer inw.", "Nazwa", "J.m.", "Ilość", "Cena", "Wartość", "Uwagi");

        }

        public void A92()
        {


            // The totals are dotted fill-in text, not computed; nothing in this class sums any
            // value.
            LineMove(1, 1);
            DruP("p04", "", "Razem strona nr ......... od poz. ......... do poz.  .........", "", "", "", "", "", "");
            DruP("p04", "", "Razem arkusz nr ......... od poz. ......... do poz.  .........","", "", "", "", "","");

            LineMove(1, "p04");



            // As in A91, "PEC" switches only the caption text. Here the captions sit in the second
            // and sixth cells instead of the first and fifth.
            if (idfirm != @"PEC")
            {
                DruP("p04", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "","");
            }
            else
            {
                DruP("p04", "", "Podpis Zespołu Spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "","");
            }
            // Each signature line puts its dots in the third cell, next to the caption in the
            // second.
            DruP("p04", "", "Przewodniczący", "....................................", "", "", "...............................................", "","");
            DruP("p04", "", "Członkowie    ", " ...................................", "", "", "", "", "");
            DruP("p04", "", "              ", "....................................", "", "", "", "", "");




        }
    }
}
