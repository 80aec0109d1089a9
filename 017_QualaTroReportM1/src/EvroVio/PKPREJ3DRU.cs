/*
 * Builds a printed table of work reports, with one row per record and 30 columns: record number
 * and date, vehicle registration, contractor NIP, contractor kind, day kind, place of work,
 * description, pairs of hours and prices for several kinds of work, and five breakdown hour
 * counts. A00 drives the run. It registers the 30 columns and calls RunAlgor with 90 and 91, the
 * numbers of A90 and A91. A90 reads the company row into TFirma and opens the main query, and A91
 * prints the title cell and the two caption rows. A00 then passes 91 and 92 to Header and Footer
 * and hands the data to SqlSorti under the name "t", the array A01 prints as row p03. Init defines
 * the cell formats of rows p00 to p03, the single wide cells p07 and p08, and the row borders, and
 * the SELECT list, ColumnHide list, caption rows, t indexes and Rtf lists all follow one column
 * order, so adding, removing or moving a column means changing each of them at the same position.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.EvroVio
{
    /// <summary>
    /// The step numbers A00 passes to RunAlgor, Header and Footer (90, 91, 92) are the same as the
    /// suffixes of A90, A91 and A92, so keep method names and those numbers in step when
    /// renumbering.
    /// </summary>
    public class PKPREJ3DRU : ReportBase
    {
        /// <summary>
        /// Runs two queries in turn through the same SqlSetCommand and SqlOpenQuery pair. The
        /// company data is read out at once, and the report query is only opened.
        /// </summary>
        public void A90() { //'DEFINITION OF REPORT COLUMNS AND READ DATA
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
            SqlOpenQuery();
            // ReadSelect takes the company result before the command is replaced further down;
            // moving this line after the second SqlSetCommand would read the report query instead.
            TFirma = ReadSelect();
            // The main query selects exactly 30 columns, whose positions become t[0] to t[29] in
            // A01: numer is t[0], godz_ilosc is t[8] and godz_awarie_2 is t[29]. The source after
            // FROM is the token :select with no alias of its own, yet every column and join reads
            // through xxx, so the text that takes its place must carry that alias. All three joins
            // are LEFT joins, so a record with no linked contractor person or vehicle still
            // appears, with a null NIP or registration. Rows come out by numer, then by data
            // within the same numer.
            s1 = @"select
            	xxx.numer,
            	xxx.data,
            	urz.nr_rejestracyjny,
            	kon.nip,
            	xxx.rodzaj_kontr,
            	xxx.rodzaj_dnia,
            	xxx.miejsce_pracy,
            	xxx.opis,
            	xxx.godz_ilosc,
            	xxx.godz_efekt,
            	xxx.cena_efekt,
            	xxx.godz_przejazd,
            	xxx.cena_przejazd,
            	xxx.godz_postoj,
            	xxx.cena_postoj,
            	xxx.godz_konwoj,
            	xxx.cena_konwoj,
            	xxx.godz_geodezja,
            	xxx.cena_geodezja,
            	xxx.godz_dod_1,
            	xxx.cena_dod_1,
            	xxx.godz_dod_2,
            	xxx.cena_dod_2,
            	xxx.godz_dod_3,
            	xxx.cena_dod_3,
            	xxx.godz_awarie_postoj,
            	xxx.godz_awarie_tank,
            	xxx.godz_awarie_grzanie,
            	xxx.godz_awarie_1,
            	xxx.godz_awarie_2
            	from :select
            	left join kontr_perso kp on kp.id=xxx.id_kontr_perso
            	left join kontr kon on kon.id=kp.id_kontr
            	left join zallelor_slurz urz on urz.id=xxx.id_zallelor_slurz
            	order by numer,data
            ";
            // The text is copied to h1 and sent from there. The query is opened, but no rows are
            // read in this method.
            h1 = s1;
            SqlSetCommand(h1);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the report flags and title, then prints the title cell p07 and the two caption rows
        /// p01 and p02. Because A00 passes 91 to both RunAlgor and Header, this body may run again,
        /// and it reads poc_rap anew on each call.
        /// </summary>
        public void A91() { //'PRZYGOTOWANIE ZESTAWU DO RAPORTU
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie raportów pracy";
            raport_selekcja = true;     //'TLO SELEKCJI wydruk z selekcja
            raport_nazwa_rm1 = "";      //'RM na naglowku pierwsza c info
            raport_nazwa_rm2 = "";      //'RM na naglowku druga strona
            RunAlgor("NAGLOWEK0");   //'zestaw elementow dla separatora poziomego naglowka
            LineMove(1, 20);

            // Row p07 is a single 34X right-aligned cell (see Init). poc_rap holds "Początek
            // raportu" only during the call A00 makes before Header and Footer are set up, and it
            // is emptied right after that, so any later run prints this cell blank.
            DruP("p07", poc_rap);
            LineMove(1, 2);
            // The two caption rows stack to form each heading: entry i of p01 sits over entry i of
            // p02. For example, "Godz." sits over "ilość" for t[8], and "Cena  " sits over
            // "efekt." for t[10]. Each row has 30 captions after the row id, one for each value
            // A01 prints.
            DruP(
                "p01",
                "Numer",
                "Data   ",
                "Nr rejestracyjny",
                "NIP",
                "Rodzaj",
                "Rodzaj",
                "Miejsce",
                "Opis",
                "Godz.",
                "Godz. ",
                "Cena  ",
                "Godz.   ",
                "Cena    ",
                "Godz. ",
                "Cena  ",
                "Godz. ",
                "Cena  ",
                "Godz.",
                "Cena ",
                "Godz. ",
                "Cena  ",
                "Godz. ",
                "Cena  ",
                "Godz. ",
                "Cena  ",
                "Godz.    ",
                "Godz.     ",
                "Godz.    ",
                "Godz. ",
                "Godz. "
                );
            // The last five captions pair with the five breakdown hour columns t[25] to t[29],
            // which have no matching price column.
            DruP(
                "p02",
                "     ",
                "raportu",
                "/ewi. pojazdu   ",
                "   ",
                "kontr.",
                "dnia  ",
                "pracy  ",
                "    ",
                "ilość",
                "efekt.",
                "efekt.",
                "przejazd",
                "przejazd",
                "postój",
                "postój",
                "konwój",
                "Konwój",
                "geod.",
                "geod.",
                "dod. 1",
                "dod. 1",
                "dod. 2",
                "dod. 2",
                "dod. 3",
                "dod. 3",
                "awa. pos.",
                "awa. tank.",
                "awa. grz.",
                "awa. 1",
                "awa. 2"
            );

        }

        /// <summary>
        /// Prints the single cell p08 with whatever kon_rap holds at call time. It is empty after
        /// A00 clears it, and it becomes "Koniec raportu" once A00's SqlSorti call has returned.
        /// </summary>
        public void A92() {
            DruP("p08", kon_rap);
        }

        /// <summary>
        /// Runs in a fixed order. Columns are registered first, step 90 runs before step 91,
        /// poc_rap gets its text just before step 91 and loses it afterwards, and kon_rap gets its
        /// final text only after SqlSorti.
        /// </summary>
        public void A00() { //'GENERATION OF REPORT
            // Makes one ColumnHide call per column, p00 to p29, in SELECT order, each with a
            // fuller caption than the two-line header. The flag is true for the eight descriptive
            // columns p00 to p07.
            ColumnHide("p00", "Numer", true);
            ColumnHide("p01", "Data raportu", true);
            ColumnHide("p02", "Nr rejestracyjny", true);
            ColumnHide("p03", "Nip", true);
            ColumnHide("p04", "Rodzaj kontrahenta", true);
            ColumnHide("p05", "Rodzaj dnia", true);
            ColumnHide("p06", "Miejsce pracy", true);
            ColumnHide("p07", "Opis", true);
            // From here on the flag is false for all 22 hour and price columns, p08 to p29.
            ColumnHide("p08", "Godz. ilość", false);
            ColumnHide("p09", "Godz. efektywne", false);
            ColumnHide("p10", "Cena efektywne", false);
            ColumnHide("p11", "Godz. przejazd", false);
            ColumnHide("p12", "Cena przejazd", false);
            ColumnHide("p13", "Godz. postoj", false);
            ColumnHide("p14", "Cena postój", false);
            ColumnHide("p15", "Godz. konwój", false);
            ColumnHide("p16", "Cena konwój", false);
            ColumnHide("p17", "Godz. geodezja", false);
            ColumnHide("p18", "Cena gedezja", false);
            ColumnHide("p19", "Godz. dodatkowe 1", false);
            ColumnHide("p20", "Cena dodatkowe 1", false);
            ColumnHide("p21", "Godz. dodatkowe 2", false);
            ColumnHide("p22", "Cena dodatkowe 2", false);
            ColumnHide("p23", "Godz. dodatkowe 3", false);
            ColumnHide("p24", "Cena dodatkowe 3", false);
            ColumnHide("p25", "Godz. awarie postój", false);
            ColumnHide("p26", "Godz. awarie tankowanie", false);
            ColumnHide("p27", "Godz. awarie grzanie", false);
            ColumnHide("p28", "Godz. awarie 1", false);
            ColumnHide("p29", "Godz. awarie 2", false);

            // raport is set to this class's own name and passed with each step number below.
            raport = "PKPREJ3DRU";

            // Step 90 runs first, so with A90's body the company row is read and the report query
            // is open before the caption and sort steps.
            RunAlgor(raport, 90);

            // kon_rap is emptied here, so A92 prints p08 blank until it is set again after the
            // sort.
            poc_rap = "Początek raportu";
            kon_rap = "";
            RunAlgor(raport, 91); //'NAGLOWEK_INIC

            // Header and Footer receive the step numbers of A91 and A92.
            Header(raport, 91);
            Footer(raport, 92);

            // Clearing poc_rap after Header is set up means only the first run of step 91 prints
            // the start text.
            poc_rap = "";
            // Both tables come from Tabl(0). The name "t" passed to SqlSorti is the same name as
            // the array A01 indexes, so renaming either one means renaming the other.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);
            // This is set only after SqlSorti returns, so a p08 printed earlier is blank and one
            // printed later shows the end text.
            kon_rap = "Koniec raportu";
        }
        /// <summary>
        /// Prints one data row as p03 by copying t[0] to t[29] in order, so t must hold at least 30
        /// values. Each index lines up with the SELECT column and the p03 format at the same
        /// position: t[8] is godz_ilosc with the AHH:mm pattern, and t[10] is cena_efekt with width
        /// 7X.
        /// </summary>
        public void A01() {
            DruP(
                "p03",
                t[0],
                t[1],
                t[2],
                t[3],
                t[4],
                t[5],
                t[6],
                t[7],
                t[8],
                t[9],
                t[10],
                t[11],
                t[12],
                t[13],
                t[14],
                t[15],
                t[16],
                t[17],
                t[18],
                t[19],
                t[20],
                t[21],
                t[22],
                t[23],
                t[24],
                t[25],
                t[26],
                t[27],
                t[28],
                t[29]
            ); //'DRUKOWANIE WIERSZA REJESTRACJI W CZASIE DRUKU
        }
        /// <summary>
        /// Only resets the field p2 to 0. No printing or query work happens here.
        /// </summary>
        public void A02() { //'KONCOWKA DRUKU RAPORTU
            p2 = 0;
        }
        /// <summary>
        /// Only sets x to 1 and does nothing else.
        /// </summary>
        public void A99() { //'KOD KOMENDY DO WYWOLAN WEWNETRZNYCH REPORTU
            x = 1;
        }
        /// <summary>
        /// The Rtf calls for each row follow column order, and each of p00, p01, p02 and p03 gets
        /// 30 calls to match the 30 values and captions printed, so a new column needs one new call
        /// in each of these four runs at the same position.
        /// </summary>
        public override void Init() {
            // Row p00 uses Arial10 where the other rows use Arial9, and every column in it is
            // left-aligned with a plain width code.
            Rtf("p00", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 carry the same width codes column for column, so the two caption lines
            // stack exactly. A width change in one of them needs the same change in the other.
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // On the data row, the first eight columns keep the caption rows' width codes, but NIP
            // (t[3]) and the description (t[7]) are centred rather than left-aligned.
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // t[8] and t[9] are both hours with the AHH:mm pattern. From t[10] to t[24], price
            // columns with width codes alternate with hour columns, prices at the even indexes,
            // and t[25] to t[29] are hours only.
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AHH:mm", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 and p08 each get one 34X right-aligned cell in CadetBlue, and their boolean
            // argument is false, unlike every other Rtf call here.
            Rtf("p07", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            SeparatorBeforeFirstColumn("p07"); //'nie ma za wczesny
            SeparatorBeforeFirstColumn("p08"); //'nie ma za wczesny

            // The three table rows share the same FormatRow settings, except that p01, the first
            // caption row, gets 2 as its first number where p02 and p03 get 1.
            FormatRow("p01", 2, 0, 0, 0, 4, Fonts.CourierNew12);
            // The 30 passed to each border call equals the number of columns defined for these
            // rows.
            TopBorder("p01", 0, 30, 0, 4);
            BottomBorder("p01", 0, 30, 0, 4);
            FormatRow("p02", 1, 0, 0, 0, 4, Fonts.CourierNew12);
            TopBorder("p02", 0, 30, 0, 4);
            BottomBorder("p02", 0, 30, 0, 4);
            FormatRow("p03", 1, 0, 0, 0, 4, Fonts.CourierNew12);
            TopBorder("p03", 0, 30, 0, 4);
            BottomBorder("p03", 0, 30, 0, 4);
        }
    }
}
