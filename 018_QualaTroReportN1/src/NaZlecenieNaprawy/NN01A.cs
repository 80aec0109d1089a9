/*
 * Prints a one-page repair order work card for a single repair order, identified by the "id" field
 * of the current record. A00 drives the run: it stores that id, runs steps 90 and 91, prints the
 * header, then adds a signature block and a remarks line. A90 loads one joined database row into
 * the shared TGr array. A91 and A01 read from TGr by position. Init defines the column widths,
 * fonts and borders for the row styles that the DruP and DruY calls name.
 */
namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    using QualaTro.Algor;
	using System.Drawing;

    public class NN01A : ReportBase
    {

        /// <summary>
        /// Loads the repair order, its registers, mechanic and customer into TGr with one
        /// parameterised query. It depends on TidPanel having been set by A00 beforehand.
        /// </summary>
        public void A90()
        {
            // TGr is positional. For example, numer is index 0, opis 17, uwagi 24, rejestr 25,
            // rej_s 26 and moc 27. nazwa2 fills both 7 and 8, so adding or removing a column
            // shifts every index the print methods use. The dates come back as text already
            // formatted by to_char.
            this.s1 =
			@"
            		SELECT
            		zlec.numer, to_char(zlec.data,'dd.MM.yyyy r.') as data, to_char(zlec.d_od,'dd.MM.yyyy r.') as d_od,
            		to_char(zlec.d_do,'dd.MM.yyyy r.') as d_do, zlec.zlepr, k.nip, k.nazwa1, k.nazwa2, k.nazwa2, k.ulica,
            		k.poczta, k.kod, k.miejsce, zlec.marka, zlec.nr_rejestracyjny, mech.nazwisko||' '||mech.imie as mechanik,
            		zlec.kierowca, zlec.opis, vin, pojemnosc, ladownosc, rok_produkcji, stan_licznika, stan_paliwa_ch, uwagi,
            	     rej.rejestr, coalesce(rej_s.rejestr||'/','') as rej_s,moc
            		FROM na_zlec_naprawy zlec
            		JOIN na_zlec_rejestry rej ON zlec.id_na_zlec_rejestry = rej.id
                       LEFT JOIN mg_rejestry rej_s ON rej.id_mg_rejestry = rej_s.id
            		LEFT JOIN na_mechanicy mech ON zlec.id_na_mechanicy = mech.id
            		LEFT JOIN kontr_perso kp ON zlec.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE zlec.id =:_id
            	";
            this.SqlSetCommand(this.s1);
            // The id is bound as a parameter rather than concatenated into the SQL text. Only the
            // first element of TidPanel is used.
            this.SqlAddParameter("_id",this.TidPanel[0]);
			this.SqlOpenQuery(0, null);
            this.TGr = this.ReadSelect(0);
        }

        /// <summary>
        /// Builds the report header from TGr. It must run after A90 or every TGr index it reads is
        /// missing.
        /// </summary>
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "ZLECENIE NAPRAWY - KARTA PRACY";
            this.raport_selekcja = false;
			// Title example: rejestr "NA", rej_s "MG/", numer 15 and data "03.02.2020 r." give "NR
			// NA/MG/15 z dnia 03.02.2020 r.". With no secondary register the title is "NR NA/15
			// …".
			this.raport_nazwa_rm1 = "NR " + this.TGr[25] + "/" + this.TGr[26] + this.ToString(this.TGr[0]) + " z dnia " + this.ToString(this.TGr[1]);
			this.raport_nazwa_rm2 ="";

            this.RunAlgor("NAGLOWEK0");

            // Each s01 row passes five values, matching the five columns 4/17/34/17/34 defined in
            // Init. The value columns print bold.
            this.DruP("s01",       "", "Marka pojazdu:", this.TGr[13],     "Mechanik prowadzący:", this.TGr[15]);
            this.DruP("s01",       "", "Nr rejestracyjny/ewid.:", this.TGr[14],     "Kierowca/operator:", this.TGr[16]);
            this.DruP("s01",       "", "Nr VIN:", this.TGr[18],     "Pojemność:", this.TGr[19]);
            this.DruP("s01",       "", "Ładowność:", this.TGr[20],     "Rok produkcji:", this.TGr[21]);
            this.DruP("s01",       "", "Stan licznika [km]:", this.TGr[22],     "Stan paliwa [l]:", this.TGr[23]);
            // Only one label/value pair fills this row, so the trailing pair is passed as empty
            // strings to keep the five-column shape.
            this.DruP("s01",       "", "Moc",this.TGr[27],     "","");

            this.LineMove(1, 2);
            // The p01 caption row and the empty p02 row form the bordered table head under which
            // the work description is printed.
            this.DruP("p01", "L.p.", "Wyszczególnienie czynności i naprawy");
            this.DruP("p02", "    ", "                                    ");
        }

        /// <summary>
        /// Entry point. It stores the id, resets suma, runs steps 90 and 91 against report "NN01A",
        /// then prints the footer.
        /// </summary>
        public void A00()
        {
            // TidPanel must be filled here before step 90, whose query parameter reads
            // TidPanel[0].
            this.TidPanel = this.ReadField("id");
            this.suma = 0;
            this.raport = "NN01A";

            // The order matters: 90 fills TGr, and 91 and Header then read it.
            this.RunAlgor(this.raport, 90);
            this.RunAlgor(this.raport, 91);
            this.Header(this.raport, 91);

            // pozycje
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(0);

            this.SqlSorti("t", this.TOrder, this.TKumul);

            // Signature block in four r01 columns. Each date (TGr[2] start, TGr[3] end) sits on
            // the line above its dotted line and caption.
            this.LineMove(2, "r01");
            this.DruP("r01", "", "", "", this.TGr[2]);
            this.DruP("r01", "", ". . . . . . . . . . . . . . . . . . . . . .", "", ". . . . . . . . . . . . . . . . . . . . . .");
            this.DruP("r01", "", "zlecenie sporządził", "", "Data rozpoczęcia naprawy");
			this.DruP("r01", "", "", "", this.TGr[3]);
            this.DruP("r01", "", "Pojazd (sprzęt) technicznie sprawny:", "", ". . . . . . . . . . . . . . . . . . . . . .");
            this.DruP("r01", "", "", "","Data zakończenia naprawy");
			this.LineMove(1, "r01");
			this.DruP("r01", "", ". . . . . . . . . . . . . . . . . . . . . .", ". . . . . . . . . . . . . . . . . . . . . .",". . . . . . . . . . . . . . . . . . . . . .");
			this.DruP("r01", "", "podpis kierowcy/oper." , "podpis Mistrza" ,"podpis Kierownika");
			this.DruP("r01", "", "stwierdz.wykon.napr." , "" ,"" );

            this.LineMove(2, "r01");
            this.DruP("r01", "Uwagi:", "", "", "");
            // The remarks text (uwagi) goes into the same two-column t01 style that A01 uses for
            // the description.
            this.DruY("t01", " ", this.TGr[24]);
        }

        /// <summary>
        /// Prints the repair description (opis, TGr[17]) as a t01 row. It depends on TGr already
        /// being loaded by A90.
        /// </summary>
        public void A01()
        {
            this.DruY("t01", " ", this.TGr[17]);
        }

        /// <summary>
        /// Declares columns per row style as width/font/alignment, in print order, then sets row
        /// formats and borders. A style's column count must match the values passed to DruP and
        /// DruY for it.
        /// </summary>
        public override void Init()
        {
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("p00", "82X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("p01", "82X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("p02", "82Y", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("t00", "4Y", Fonts.Arial9, Alignment.Center);
            this.Rtf("t00", "83Y", Fonts.Arial9, Alignment.Center, true);
            this.Rtf("t01", "4Y", Fonts.Arial9, Alignment.Center);
            this.Rtf("t01", "83Y", Fonts.Arial9, Alignment.Center);
            this.Rtf("s00", "4X", Fonts.Arial9, Alignment.Right);
            this.Rtf("s00", "17X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s00", "34X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s00", "17X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s00", "34X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s01", "4X", Fonts.Arial9, Alignment.Right);
            this.Rtf("s01", "17X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s01", "34X", Fonts.Arial9Bold, Alignment.Center);
            this.Rtf("s01", "17X", Fonts.Arial9, Alignment.Center);
            this.Rtf("s01", "34X", Fonts.Arial9Bold, Alignment.Center);
            this.Rtf("r00", "4X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r00", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r00", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r00", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r01", "4X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r01", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r01", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("r01", "33X", Fonts.Arial8, Alignment.Right);
            this.Rtf("k00", "4X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("k00", "27X", Fonts.Arial9, Alignment.Right, true);
            this.Rtf("k00", "64X", Fonts.Arial9, Alignment.Center, true);
            this.Rtf("k01", "4X", Fonts.Arial9, Alignment.Right);
            this.Rtf("k01", "27X", Fonts.Arial9, Alignment.Center);
            this.Rtf("k01", "64X", Fonts.Arial9, Alignment.Center, true);
            this.Rtf("k02", "4X", Fonts.Arial9, Alignment.Right);
            this.Rtf("k02", "27X", Fonts.Arial9, Alignment.Center);
            this.Rtf("k02", "64X", Fonts.Arial9, Alignment.Center, true);

            this.Rozmiar(0, 0);
            // p01 and p02 share these two-column top and bottom borders, so the caption and blank
            // row read as one boxed table head.
            this.FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 2, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 2, 0, 2, 0, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p02", 0, 2, 0, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 2, 0, 2, 0, KnownColor.Black);
            this.SeparatorBeforeFirstColumn("t01");
            this.FormatRow("t01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.SeparatorBeforeFirstColumn("s00");
            this.SeparatorBeforeFirstColumn("s01");
            // s01 and r01 share the same row format, so the vehicle data rows and the signature
            // rows have matching spacing.
            this.FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			this.SeparatorBeforeFirstColumn("r00");
            this.SeparatorBeforeFirstColumn("r01");
            this.FormatRow("r01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("k01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("k01", 0, 3, 0, 2, KnownColor.Black);
            this.BottomBorder("k01", 0, 3, 0, 2, 0, KnownColor.Black);
            this.FormatRow("k02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("k02", 0, 3, 0, 2, KnownColor.Black);
            this.BottomBorder("k02", 0, 3, 0, 2, 0, KnownColor.Black);

        }

    }
}
