/*
 * Prints a stock-count sheet for one inventory package, selected by the MI05.id parameter. A00
 * drives the report: it runs steps 90 and 91, numbered like A90 and A91, and stops when the header
 * select found nothing. A90 loads the company details and the group and order header, then opens
 * the package-line query. A91 draws the page header and the committee block. A01 prints one line
 * from t and adds it into t2, and A02 prints the total from t2 and the signature block. Init
 * defines the column layouts of the row types that the DruP calls print.
 */
using System.Drawing;
using QualaTro.Algor;

using System.Xml.XPath;
using System.Xml.Xsl;


namespace QualaTro.Report.M1.MgInw
{
    public class MI05DRU02 : ReportBase
    {
        public void A90()
        {
          // TFirma holds the company columns in select order, so nazwa1 is index 0 and godzmin is
          // index 9; A91 reads indexes 0 to 5, 8 and 9.
          SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ");
          SqlOpenQuery(0);
          TFirma = ReadSelect(0);

          // TGr indexes follow this select list: 0 is an empty literal, 1 to 3 are the formatted
          // dates, 4 and 5 the warehouse, 6 to 9 the committee, 10 the responsible person, 11 the
          // order number and 12 the package number.
          s0 = @"
            		SELECT '', to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3, grp.os_materialna,
            			z.nr_zlec::text||'.'||z.nr_podzlec||'/'||r.rejestr||'/'||z.rok_kal,
            			p.paczkanr
            		FROM mg_grupy_inw grp
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            		JOIN kraty.inw_paczki i on i.id_mg_grupy_inw = grp.id
            		JOIN kraty.kr_zlec z on z.id = i.id_kr_zlec
            		JOIN kraty.kr_paczki p on p.id = i.id_kr_paczki
            		JOIN kraty.kr_rejestry_zlec r on r.id = z.id_kr_rejestry_zlec
            		WHERE i.id = :MI05.id
            	";
          SqlSetCommand(s0);
          SqlOpenQuery(0);
          TGr = ReadSelect(0);
          // With no header row, this step ends before the line query is opened, and A00 sees the
          // same IsSelect and draws nothing.
          if (!IsSelect)
            return;

          // Each package line links either to an order spec item or to an order addition through
          // the two left joins. coalesce takes the spec name first and the addition name
          // otherwise, and lines come out in lporz order.
          s1 = @"
            		SELECT ps.lporz, coalesce(zs.nazwa,zd.nazwa),ips.ilosc_paczka
            		FROM kraty.inw_paczki_spec ips
            		JOIN kraty.kr_paczki_spec ps on ps.id = ips.id_kr_paczki_spec
            		LEFT JOIN kraty.kr_zlec_spec zs on zs.id = ips.id_kr_zlec_spec
            		LEFT JOIN kraty.kr_zlec_dodatki zd on zd.id = ips.id_kr_zlec_dodatki
            		WHERE ips.id_inw_paczki = :MI05.id
            		ORDER BY ps.lporz
            	";
          SqlSetCommand(s1);
          // The line query is opened but not read here; A00 calls SqlSorti over "t" after this
          // step.
          SqlOpenQuery(0);
        }

        public void A91()
        {
          // Draw
          Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 5, 5, 0);
          Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 5, 9, 0);
          Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
          // The street address and the house number share one line, separated by a space.
          Draw("STR", TFirma[3]+" "+TFirma[4], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
          Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 5, 21, 0);
          Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
          Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);
          // TGr[1] is the inventory date, already formatted by to_char in the select.
          Draw("STR", "ARKUSZ SPISU Z NATURY NR " + ToString(TGr[0]) + " NA DZIEŃ " + TGr[1], "Verdana", 10, 1, 0, 0, 0, 50, 15, 0);
          Draw("STR", "MAGAZYN: "+TGr[4]+" - " + TGr[5], "Verdana", 10, 0, 0, 0, 0, 70, 20, 0);
          // TGr[11] joins nr_zlec, nr_podzlec, rejestr and rok_kal; for example 12, 3, M and 7
          // give "12.3/M/7".
          Draw("STR", "ZLECENIE: "+TGr[11] + " PACZKA: "+ TGr[12], "Verdana", 10, 0, 0, 0, 0, 70, 25, 0);
          Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, 12, 0, 1);

          LineMove(1, 30);

          // The s01 rows form a grid: column three holds the chair and member names (TGr[6] to
          // TGr[9]), and the right-hand columns hold the responsible person and the start and end
          // dates.
          DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
          DruP("s01", "", "Przewodniczący:", TGr[6], TGr[10], "");
          DruP("s01", "", "Członkowie:", TGr[7], "Spis rozpoczęto dnia", TGr[2]);
          DruP("s01", "", " ", TGr[8], "Spis zakończono dnia", TGr[3]);
          DruP("s01", "", "    ", TGr[9], "");

          LineMove(1, 2);

          // The two rows p01 and p02 make one two-line table header over the four columns set in
          // Init.
          DruP("p01", "Lp.", "Nazwa", "Ilość   ", "Ilość  ");
          DruP("p02", "   ", "     ", "w paczce", "spisana");
        }

        public void A00()
        {

          ColumnHide("p00", "Lp.", true);
          ColumnHide("p01", "Nazwa",true);
          ColumnHide("p02", "Ilość w paczce", true);
          ColumnHide("p02", "Ilość spisana", true);

          raport = "MI05DRU02";
          // Step 90 loads the data; it must run before step 91, because A91 reads TFirma and TGr.
          RunAlgor(raport, 90);
          if (!IsSelect)
            return;

          RunAlgor(raport, 91);

          Header(raport, 91);


          // t2 is reset before any line is summed, so the total in A02 counts only this package's
          // lines.
          t2 = SqlZerujT(t2);
          TOrder = Tabl(0);
          TKumul = Tabl(0);
          SqlSorti("t", TOrder, TKumul);

          FormatDot("p03", 2, -2);
          FormatDot("p04", 2, -2);
        }

        public void A01()
        {
          // The counted-quantity column is printed as a single space, so it is empty on the sheet.
          DruP("p03", t[0], t[1], t[2], " ");
          // t2 accumulates every printed line, but only t2[2], the package quantity, is shown
          // later; for example, lines of 2.5 and 4 give a total of 6.5.
          t2 = TablSum(t2, t);
        }

        public void A02()
        {
          // The total row uses the p04 layout, with the counted-quantity column left blank as in
          // A01.
          DruP("p04", "", "RAZEM", t2[2], " ");
          LineMove(1, "s01");
          // The signature block reuses the five-column s01 layout, with dotted runs as places to
          // sign.
          DruP("s01", "", "Podpis komisji inwentaryzacyjnej", "", "Podpis osoby materialnie odpowiedzialnej", "");
          DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", " . . . . . . . . . . . . . . . . . . . . .");
          DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
          DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
          DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");

        }

        /// <summary>
        /// Step 99 only sets the inherited field x.
        /// </summary>
        public void A99()
        {
          x = 1;
        }

        public override void Init()
        {
          // The p00 to p04 row types all use four columns with widths 4, 30, 12 and 12; p00 is the
          // red variant of the header layout.
          Rtf("p00", "4X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
          Rtf("p00", "30X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
          Rtf("p00", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
          Rtf("p00", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Red, KnownColor.Red,KnownColor.White);

          Rtf("p01", "4X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p01", "30X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p01", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p01", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);

          Rtf("p02", "4X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p02", "30X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p02", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p02", "12X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);

          Rtf("p03", "4X", Fonts.Arial10, (Alignment)0x40, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p03", "30X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          // The quantity format has three sections, for positive, negative and zero values.
          Rtf("p03", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, (Alignment)0x40, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p03", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, (Alignment)0x40, true, KnownColor.Black, KnownColor.Black,KnownColor.White);

          Rtf("p04", "4X", Fonts.Arial10, (Alignment)0x40, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p04", "30X", Fonts.Arial10, (Alignment)0x20, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          Rtf("p04", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, (Alignment)0x40, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
          // The last total column passes false where every other p03 and p04 column passes true.
          Rtf("p04", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, (Alignment)0x40, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

          // The s00 and s01 row types use five columns with widths 4, 17, 34, 17 and 34, which
          // match the committee and signature grids printed through s01.
          Rtf("s00", "4X", Fonts.Arial9, (Alignment)0x20, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
          Rtf("s00", "17X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
          Rtf("s00", "34X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
          Rtf("s00", "17X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
          Rtf("s00", "34X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

          Rtf("s01", "4X", Fonts.Arial9, (Alignment)0x20, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
          Rtf("s01", "17X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
          Rtf("s01", "34X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
          Rtf("s01", "17X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
          Rtf("s01", "34X", Fonts.Arial9, (Alignment)0x10, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

          SeparatorBeforeFirstColumn("p04", false);
          FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
          TopBorder("p01", 0, 4, 0, 2, KnownColor.Black);
          BottomBorder("p01", 0, 4, 0, 2, 0, KnownColor.Black);
          FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
          TopBorder("p02", 0, 4, 0, 2, KnownColor.Black);
          BottomBorder("p02", 0, 4, 0, 2, 0, KnownColor.Black);
          FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
          TopBorder("p03", 0, 4, 0, 2, KnownColor.Black);
          BottomBorder("p03", 0, 4, 0, 2, 0, KnownColor.Black);
          // The total row p04 passes 3 where the p01 to p03 calls pass 2, and its top and bottom
          // borders take 1 and 3 in place of 0 and 4.
          FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
          TopBorder("p04", 1, 3, 0, 3, KnownColor.Black);
          BottomBorder("p04", 1, 3, 0, 3, 0, KnownColor.Black);

          SeparatorBeforeFirstColumn("s00", false);
          SeparatorBeforeFirstColumn("s01", false);
          FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
