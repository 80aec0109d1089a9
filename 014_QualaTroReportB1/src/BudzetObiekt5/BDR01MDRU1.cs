/*
 * Prints a daily report for one master record. Init declares the row styles and their cell widths.
 * A00 runs the report: it reads the master id, loads that record's date and a dictionary
 * description into M, then calls A90 to load company data into TFirma and A91 to draw the heading
 * and the two caption rows. It then registers the header and footer and streams the detail rows
 * for the same id, printing one numbered p03 row per position and a closing p04 row. TFirma and M
 * are shared fields, so A00 must fill M before A91 reads it.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Linq;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public class BDR01MDRU1 : ReportBase
    {
        /// <summary>
        /// Loads one row of company data into TFirma. A91 reads it by position, so the SELECT
        /// column order is fixed: [0] nazwa1, [1] nazwa2, [2] miejsce, [3] adres, [4] numer, [5]
        /// naznip and [8] miejsdata. Inserting or reordering a column shifts every index that A91
        /// uses.
        /// </summary>
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();
            
        }public void A91()
        {
            // Draws the heading from TFirma and M, so A90 and the M query in A00 must have run
            // first. If either array was never filled, the indexing here throws. In the left block
            // the ninth argument stays 10 while the tenth steps by 4 (5, 9, 13, 17, 21), one step
            // per company line. The miejsdata value uses 250 with the same 5 as the first line.
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 10, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 10, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 10, 13, 0);
            // Address and number are joined with a space into one cell. C# string concatenation
            // turns a null operand into an empty string, so an adres with a null numer prints as
            // the address followed by a trailing space.
            Draw("STR", TFirma[3]+" "+TFirma[4], "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
            Draw("STR", TFirma[5], "Verdana", 10, 0, 0, 0, 0, 10, 21, 0);
            Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 250, 5, 0);
            // M[1] is the description looked up by the s1 subquery in A00, shown under the label
            // Dział. When no dictionary entry matched, M[1] is null and only the label prints.
            Draw("STR", "Dział: "+M[1], "Verdana", 13, 2, 0, 0, 0, 10, 27, 0);
            Draw("STR", "Meldunek dzienny", "Verdana", 14, 1, 0, 0, 0, 130, 20, 0);
            // M[0] arrives already formatted by the database as dd.mm.yyyy, so no formatting is
            // applied here.
            Draw("STR", "Data: "+M[0], "Verdana", 13, 2, 0, 0, 0, 250, 27, 0);
            LineMove(1,  25);

            // The two DruP calls build a two-line caption in which each p02 cell continues the p01
            // cell above it, for example Rodzaj / umowy and Osoba / nadzorująca. Both calls carry
            // fourteen cells in the same order as the values that DruY prints for p03.
            DruP("p01", "Lp.", "Nazwisko", "Imię", "Dział", "Rodzaj", "Stanowisko", "Zlecenie", "Podzlec.", "Kierownik", "Osoba","Lokalizacja","Czas pracy","Godziny    ","Uwagi");
            DruP("p02", "   ", "        ", "    ", "     ", "umowy", "            ", "       ", "           ", "zlecenia ", "nadzorująca","","nominalnej","nadl."  ,"     ");
        }
        /// <summary>
        /// Runs the report, with every query keyed by T[0], the master record's id. The order
        /// matters: M is loaded before A91 draws it, and the heading, header and footer are set
        /// before the detail loop prints.
        /// </summary>
        public void A00()
        {
            T = (object[])ReadFieldMaster("id");
            // Returns the master date as a dd.mm.yyyy string and the opis of the BWERSJA
            // dictionary entry whose kods matches the record's wersja. LIMIT 1 keeps the scalar
            // subquery to one value when several entries match. When none match, that column is
            // null but the row is still returned.
            s1 = @"
            		select to_char(data,'dd.mm.yyyy'),
            			(select p.opis from firma_slownik s
            			 left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='BWERSJA'
            			 and p.kods=ks_meldunekd.wersja limit 1
            			 )
            		from ks_meldunekd
            		where id=:_id
            		";
            SqlSetCommand(s1);
            SqlAddParameter("_id",T[0]);
            SqlOpenQuery();
            M = (object[])ReadSelect();
            // Each call pairs a column key, given in both p and P spellings, with a readable
            // caption. The keys p00 to p13 follow the same left-to-right order as the caption
            // cells and the DruY values, so any change of columns must keep these lists aligned.
            ColumnHide("p00,P00", "Lp.", true);
            ColumnHide("p01,P01", "Nazwisko", true);
            ColumnHide("p02,P02", "Imię", true);
            ColumnHide("p03,P03", "Dział", true);
            ColumnHide("p04,P04", "Rodzaj umowy", true);
            ColumnHide("p05,P05", "Stanowisko", true);
            ColumnHide("p06,P06", "Zlecenie", true);
            ColumnHide("p07,P07", "Podzlecenie", true);
            ColumnHide("p08,P08", "Kierownik", true);
            ColumnHide("p09,P09", "Osoba nadzorująca", true);
            ColumnHide("p10,P10", "Lokalizacja", true);
            ColumnHide("p11,P11", "Czas nominal.", true);
            ColumnHide("p12,P12", "Nadgodziny", true);
            ColumnHide("p13,P13", "Uwagi", true);
            // The report name set here is passed to both Header and Footer below.
            raport = "BDR01MDRU1";
            A90();
            A91();
            // Header and Footer are registered after A91 has drawn the heading and before any
            // detail row is printed.
            Header(raport, 91);
            Footer(raport, 92);
            // Detail query for the same master id. The left join keeps a position that has no
            // matching ka_perso row, which then prints an empty surname and first name. Positions
            // where both praca_nom and nadliczbowe are null are excluded. Times are formatted as
            // HH24:MI strings, and lporz sets the printed order. The SELECT order differs from the
            // printed column order, so see the DruY call.
            s2 = @"
            	 select   p.nazwisko,p.imie,m.dzial,m.rodzaj_umowy,m.stanowisko,m.sub2,sub3,kierownik,
            		to_char(m.praca_nom,'HH24:MI'::text) as praca_nom,
            		to_char(m.nadliczbowe,'HH24:MI'::text) as nadliczbowe,uwagi,
            		lokalizacja,nadzorca
            	from
            	ks_meldunekd_poz m
            	left join ka_perso p on m.id_ka_perso=p.id
            	where id_ks_meldunekd=:_id and (m.praca_nom is not null  or m.nadliczbowe is not null)
            	order by m.lporz
            	";
            SqlSetCommand(s2);
            SqlAddParameter("_id",T[0]);
            // The query is opened with the number 1, and SqlRead in the loop must pass the same
            // number to read these results.
            SqlOpenQuery(1);
            // lp restarts at 1 on each run and counts only the rows that are printed. For example,
            // with lporz 1, 2, 3 where position 2 has no times, the printed rows are numbered 1
            // and 2.
            lp = 0;
            dynamic R;
            while(SqlRead(1, out R))
            {
            	lp = lp + 1;
    // R[0] to R[7] fill Nazwisko through Kierownik in order, with sub2 under Zlecenie and sub3
    // under Podzlec. Next, R[12] nadzorca and R[11] lokalizacja are swapped to match the Osoba
    // nadzorująca / Lokalizacja caption order. R[8] nominal time, R[9] overtime and R[10] uwagi
    // follow. Any edit to the s2 SELECT must update these indexes.
    DruY("p03",lp,R[0],R[1],R[2],R[3],R[4],R[5],R[6],R[7],R[12],R[11],R[8],R[9],R[10]);
            }
            // After the loop, LineMove with -1 and p04 runs just before the closing p04 row, which
            // holds only empty strings. This row is printed even when the detail query returned no
            // rows.
            LineMove(-1, "p04");
            DruY("p04", "", "", "", "", "", "", "", "","","","","","","","");
                    }
        /// <summary>
        /// Declares the row styles before any drawing. For each style name, successive Rtf calls
        /// add cells from left to right, each with a width code, an alignment and colours. p00,
        /// P00, p01, p02, p03 and P03 each get fourteen cells.
        /// </summary>
        public override void Init()
        {
            // p00 and P00 are identical sets. Every cell is left-aligned except the two 7X cells
            // in twelfth and thirteenth position, which are right-aligned and sit where the
            // caption rows have the nominal-time and overtime columns.
            Rtf("p00", "2X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "19X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "2X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "5X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "5X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "19X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 use the same widths in the same order, so each second caption line sits
            // under its first line. A width change in one must be copied to the other.
            Rtf("p01", "2X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the detail row that DruY prints. P03 repeats it except in positions twelve
            // and thirteen, where p03 uses 6X and 8X and P03 uses 11X and 7X. Every cell is
            // centred except the last one, the 22Y remarks cell, which is left-aligned.
            Rtf("p03", "2X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Y", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "2X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "22Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "24Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "12Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "20Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "8Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "7Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "16Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "11X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "22Y", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 matches p03 for its first eight cells. It then uses 16Z, 19Z, 19X and 5X, and it
            // ends with the same left-aligned 22Y cell.
            Rtf("p04", "2X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "22Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "24Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19Z", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "22Y", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            MarginesInit(0,5,5,0);
            Orientacja(true);

            this.Skala(1,92);
            // In the row formats, the second FormatRow argument is 2 for p01, 0 for P03 and 1 for
            // the others. The third border argument is 2 on p01 and p02, 1 on p03 and P03, and 0
            // on p04. P03 passes 0 and 0 where every other style passes 0 and 14.
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("p01", 0, 14, 2, 3,  KnownColor.Black);
            this.BottomBorder("p01", 0, 14, 2, 3,0, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("p02", 0, 14, 2, 3,  KnownColor.Black);
            this.BottomBorder("p02", 0, 14, 2, 3,0, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("p03", 0, 14, 1, 3,  KnownColor.Black);
            this.BottomBorder("p03", 0, 14, 1, 3,0, KnownColor.Black);
            this.FormatRow("P03", 0, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("P03", 0, 0, 1, 3,  KnownColor.Black);
            this.BottomBorder("P03", 0, 0, 1, 3,0, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("p04", 0, 14, 0, 3,  KnownColor.Black);
            this.BottomBorder("p04", 0, 14, 0, 3,0, KnownColor.Black);




        }
    }
}
