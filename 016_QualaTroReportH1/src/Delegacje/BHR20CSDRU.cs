/*
 * Prints a business travel order form for one delegation record: a header block with the
 * traveller's data, the advances taken, an empty travel-legs table and signature lines. A00 puts
 * the record id into T, A90 reads T[0], fills T1 from the delegation query and leaves a second
 * query over cash entries open, and A91 and A00 read T1 by column index. So T must be set before
 * A90 runs, and the SELECT column order must stay in step with those indexes. A01 prints one
 * advance line from t and clears brak_zaliczek_w_kasie, so the delegation's own advance amounts
 * print only when A01 has not run. Init defines the row styles that every DruP call names.
 */
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using QualaTro;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.H1.Delegacje
{
    public class BHR20CSDRU : ReportBase
    {

        /// <summary>
        /// Runs two queries bound to the same id T[0]; the first is read into T1 at once, the
        /// second is left open.
        /// </summary>
        public void A90()
        {
            // Returns one row whose positions T1[0]..T1[12] are: year, number, delegation date,
            // surname, first name, position cut to 35 characters, destination, purpose, planned
            // departure and return dates, PLN advance, foreign advance, currency symbol. coalesce
            // turns a missing advance into 0 so the != 0m checks in A00 compare against a number;
            // the left joins keep the row when no currency or person matches, leaving symbw null.
            this.s1 = @"
            	    SELECT
            			rok,
            			numer,
            			to_char(data_delegacji::date,'dd.MM.yyyy'),
            			nazwisko,
            			imie,
            			substring(stanowisko for 35),
            			miejsce_podrozy,
            			cel_podrozy,
            			to_char(wyjazd_data_plan,'dd.MM.yyyy'),
            			to_char(przyjazd_data_plan,'dd.MM.yyyy'),
            			coalesce(zaliczka_pln,0),
            			coalesce(zaliczka_wal,0),
            			symbw
            		FROM delegacje d
            		left join ks_waluta w on d.id_ks_waluta=w.id
            		LEFT JOIN ka_perso p ON d.id_ka_perso= p.id
            		where d.id=:_id
            	";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("_id", this.T[0]);
            this.SqlOpenQuery();
            // ReadSelect has to come before the second SqlSetCommand below, because that call
            // replaces the command, and later methods read the delegation row only from T1.
            this.T1 = (object[])this.ReadSelect();
            // Sums the cash entries linked to this delegation, one row per currency. A row with a
            // currency sums kwotaw; one without sums kwota and shows 'PLN' through coalesce.
            // max(d_dowodu) gives the latest document date in each group. Entries of type 'KP' are
            // excluded, and because sl_sd is left-joined, entries with no type drop out too, since
            // sd<>'KP' is not true for null. Example: EUR entries of 100 and 50 plus a 200 entry
            // without currency give two rows, 150 EUR and 200 PLN.
            this.s_p = @"
            		select  sum(case when id_ks_waluta is not null then kwotaw else kwota end),
            		        coalesce(symbw,'PLN'),
            		        max(p.d_dowodu)
            		from ks_kasa_poz p
            		left join ks_waluta w on p.id_ks_waluta=w.id
            		left join sl_sd  s on s.id=p.id_sl_sd
            		where sd<>'KP'
            		and id_delegacje=:_id
            		group by id_ks_waluta,symbw
            	";
            this.SqlSetCommand(this.s_p);
            this.SqlAddParameter("_id", this.T[0]);
            // Opened but not read here; A00's SqlSorti call with target "t" follows it, and A01
            // reads t[0]..t[2], which match this query's three columns.
            this.SqlOpenQuery();
        }

        public void A91()
        {
            this.raport_strona = false;
            this.raport_move = true;
            this.raport_nazwa = "Polecenie wyjazdu służbowego";
            // With numer 7 and a rok value R, the subtitle reads "numer 7/R".
            this.raport_nazwa_rm1 = "numer " + this.ToString(this.T1[1]) + "/" + this.ToString(this.T1[0]);
            this.raport_nazwa_rm2 = "";
            this.raport_selekcja = true;
            this.RunAlgor("NAGLOWEK0", 0);
            this.LineMove(1, "n03");
            // The n01 row has three cells: a label, the formatted delegation date from T1[2], and
            // a heading text in the right-hand cell.
            this.DruP("n01", "Data delegacji ", this.T1[2], "Stwierdzenie pobytu służbowego");
            // First name T1[4], a space, then surname T1[3].
            this.DruP("n03", "Delegowany:", this.T1[4] + " " + this.T1[3], "");
            this.DruP("n03", "Stanowisko:", this.T1[5], "");
            this.DruP("n03", "Miejsce podróży:", this.T1[6], "");
            this.DruP("n03", "Cel podróży:", this.T1[7], "");
            this.DruP("n03", "Data od:", this.T1[8], "");
            this.DruP("n03", "Data do:", this.T1[9], "");
            // Four blank n03 rows leave space above the dotted line of the issuer's signature.
            this.DruP(new string[] { "n03", "", "", "" });
            this.DruP(new string[] { "n03", "", "", "" });
            this.DruP(new string[] { "n03", "", "", "" });
            this.DruP(new string[] { "n03", "", "", "" });
            this.DruP(new string[] { "n08", "", ".....................................................", "", "" });
            this.DruP(new string[] { "n08", "", "podpis osoby wystawiającej", "", "" });
            this.DruP(new string[] { "n03", "", "", "" });
            // Steps back one n03 line before the empty n02 row, then moves forward one line again
            // before the advances heading.
            this.LineMove(-1, "n03");
            this.DruP(new string[] { "n02" });
            this.LineMove(1, "n03");
            // Heading under which A00 prints the advance lines, taken either from cash rows
            // through A01 or from T1.
            this.DruP(new string[] { "m01", "Pobrane zaliczki:", "", "" });
        }

        public void A00()
        {
            // Set at the start of each run. A01 clears it, so the check after SqlSorti is still
            // true only when A01 has not run in this run.
            this.brak_zaliczek_w_kasie = true;
            // T[0] is the record id that both queries in A90 bind as _id.
            this.T = (object[])this.ReadField(new string[] { "id" });
            this.raport = "BHR20CSDRU";
            this.RunAlgor(this.raport, 90);
            this.Header(this.raport, 91);
            this.TOrder = this.Tabl(new object[] { 0 });
            this.TKumul = this.Tabl(new object[] { 0 });
            this.SqlSorti("t", this.TOrder, this.TKumul);
            // Fallback when no cash row was printed: show the advances stored on the delegation
            // itself.
            if (this.brak_zaliczek_w_kasie)
            {
                // PLN advance. A zero, including a null that coalesce turned into 0, prints
                // nothing.
                if (this.T1[10] != 0m)
                {
                    this.DruP("m01", "Kwota:", this.T1[10], "PLN");
                }
                if (this.T1[11] != 0m)
                {
                    // Foreign-currency advance, labelled with its symbol T1[12]. Both this line
                    // and the PLN line print when both amounts are non-zero.
                    this.DruP("m01", "Kwota:", this.T1[11], this.T1[12]);
                }
            }
            this.LineMove(2, "n03");
            // Header of the travel-legs table. Each call passes the style name plus eight cells,
            // matching the eight cells Init defines for p01 and p02.
            this.DruP(new string[] { "p01", "WYJAZD", "", "", "PRZYJAZD", "  ", "", "*Środki  ", "Koszty " });
            this.DruP(new string[] { "p02", "miejscowość", "data", "godz.", "miejscowość", "data", "godz.", "lokomocji", "przejazdu" });
            // num sets how many empty p03 rows form the table body, here eight.
            int num = 8;
            for (int index = 1; index <= num; ++index)
            {
                this.DruP(new string[] { "p03", "", "", "", "", "  ", "", "  ", "" });
            }
            // The footnote is split over two m02 rows; its asterisk refers to the "*Środki" column
            // header above.
            this.DruP(new string[] { "m02", "*Wymienić środek lokomocji, klasę, rodzaj biletu (bezpłatny, ulgowy, normalny). W podróżach przy użyciu własnych środków lokomocji (samochód," });
            this.DruP(new string[] { "m02", "motocykl, motorower) podać również ilość km i stawkę za 1 km" });
            this.LineMove(3, "n03");
            // Three lines lower than the footnote, the fifth value of each m02 row carries the
            // dotted line and the two-line caption for the delegated person's date and signature.
            this.DruP(new string[] { "m02", "", "", "", "", "................................................", "", "" });
            this.DruP(new string[] { "m02", "", "", "", "", "data i podpis", "", "" });
            this.DruP(new string[] { "m02", "", "", "", "", "osoby delegowanej", "", "" });
        }

        /// <summary>
        /// Prints one advance line from the current cash row in t: t[0] is the summed amount, t[1]
        /// the currency symbol, t[2] the latest document date, appended after "pobrana w dniu ".
        /// Clearing brak_zaliczek_w_kasie afterwards stops A00 from also printing the delegation's
        /// own advance amounts, so cash rows take precedence over T1[10] and T1[11].
        /// </summary>
        public void A01()
        {
            this.DruP("m01", "Kwota:", this.t[0], this.t[1], "pobrana w dniu " + this.t[2]);
            this.brak_zaliczek_w_kasie = false;
        }

        /// <summary>
        /// Defines the row styles that DruP names, then their row formats and borders. Each Rtf
        /// call adds one cell to the named style, with a width, font, alignment and colours. The
        /// number and order of Rtf calls for a style therefore decide which DruP array position
        /// lands in which cell: p01, p02 and p03 each get eight cells for the eight table columns,
        /// and m01 gets six.
        /// </summary>
        public override void Init()
        {

            this.Rtf("v01", "21X", Fonts.CourierNew12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n00", "16X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("n00", "39X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("n00", "28X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("n01", "11X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n01", "24X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "11X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "24X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "11X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n04", "11X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n04", "24X", Fonts.Verdana8, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n08", "11X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n08", "50X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n08", "24X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "9X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "10X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "13X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "16X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Amount cell of m01. The pattern has positive, negative and zero sections separated
            // by semicolons, and the zero section is a space, so under .NET custom numeric format
            // rules a zero amount would show blank.
            this.Rtf("m01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Verdana9Bold, Alignment.HRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "16X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "16X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "15X", Fonts.Verdana7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "12X", Fonts.Verdana9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "16X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "16X", Fonts.Verdana9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Verdana9, Alignment.HRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Verdana9, Alignment.HRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "12X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p03 right-align the two 16X place columns and centre the 8X date columns,
            // while p02, the second header row, left-aligns all of its cells.
            this.Rtf("p01", "16X", Fonts.Verdana9, Alignment.HRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "16X", Fonts.Verdana9, Alignment.HRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "14X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "14X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "16X", Fonts.Verdana9, Alignment.HRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "8X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "16X", Fonts.Verdana9, Alignment.HRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "8X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Verdana9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rozmiar(0, 0);
            this.SeparatorBeforeFirstColumn("v01", false);// sepretor 2
            this.FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n01", 2, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n02", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n03", 0, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n08", 0, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("n01", 0, 3, 1, 4, KnownColor.Black);
            this.BottomBorder("n01", 0, 0, 1, 4, 0, KnownColor.Black);
            this.TopBorder("n02", 0, 0, 1, 4, KnownColor.Black);
            this.BottomBorder("n02", 0, 3, 1, 4, 0, KnownColor.Black);
            this.TopBorder("n03", 0, 0, 1, 4, KnownColor.Black);
            this.BottomBorder("n03", 0, 0, 1, 4, 0, KnownColor.Black);
            this.TopBorder("n08", 0, 0, 1, 4, KnownColor.Black);
            this.BottomBorder("n08", 0, 0, 1, 4, 0, KnownColor.Black);
            this.SeparatorBeforeFirstColumn("m01", false);// sepretor 2
            this.SeparatorBeforeFirstColumn("m02", false);// sepretor 2
            this.FormatRow("m01", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("m01", 0, 0, 1, 2, KnownColor.Black);
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p03 is the style repeated for the eight empty table rows in A00, so this format and
            // the borders below apply to each of them.
            this.FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 8, 2, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 8, 2, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 8, 2, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 8, 2, 3, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 8, 0, 3, KnownColor.Black);
            this.BottomBorder("p03", 0, 8, 0, 3, 0, KnownColor.Black);
        }
    }
}
