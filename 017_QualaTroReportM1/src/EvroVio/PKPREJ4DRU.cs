/*
 * Produces a paged wagon-rental listing on top of ReportBase. Init defines the row formats
 * p00–p03, p07 and p08. A00 sets up the twelve columns and passes the report name with 90, 91 and
 * 92 to RunAlgor, Header and Footer. A90 loads the company record into TFirma and opens the rental
 * query, whose twelve selected columns line up with the twelve widths in each row format and the
 * twelve values A01 prints from t. A91 draws the company block, title, page number and two header
 * rows, and A92 prints the closing row. The shared fields poc_rap and kon_rap are set in A00, so
 * their value when A91 or A92 runs decides what those banner rows show.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.EvroVio
{
    /// <summary>
    /// The A-methods are declared with new, so they hide any base member of the same name rather
    /// than override it, and a call made through a ReportBase-typed reference binds to the base
    /// member; Init, by contrast, is an override and dispatches virtually.
    /// </summary>
    public

    class PKPREJ4DRU : ReportBase
    {
        //Zestawienie wypożyczeń wagonów

        /// <summary> Beginning of algorithm? </summary>
        public new void

        A90()
        {
            // Ten company columns are read, but A91 uses only TFirma positions 0–5, 8 and 9, so
            // reordering this column list changes what lands in each header spot.
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = ReadSelect();

            // Every selected column and every join refers to the alias xxx, so that name has to
            // stay consistent throughout. The left joins keep a rental row even when it has no
            // matching customer or registration entry; nip or nr_rejestracyjny then comes back
            // empty. wartosc is computed per row by zallelor_wagony_poz, and rows are printed in
            // ascending numer order.
            s1="\tSelect\r\n" +
               "            \txxx.numer,\r\n" +
               "            \turz.nr_rejestracyjny,\r\n" +
               "            \tkon.nip,\r\n" +
               "            \txxx.d_od,\r\n" +
               "            \txxx.d_do,\r\n" +
               "            \txxx.ilosc,\r\n" +
               "            \txxx.rodzaj_kontr,\r\n" +
               "            \txxx.cena_dzien,\r\n" +
               "            \txxx.pr_rabatu,\r\n" +
               "            \txxx.cena_dzien_rabat,\r\n" +
               "            \t(select zallelor_wagony_poz(xxx.id)) as wartosc,\r\n" +
               "            \txxx.opis\r\n" +
               "            \tfrom :select\r\n" +
               "            \tleft join kontr_perso kp on kp.id=xxx.id_kontr_perso\r\n" +
               "            \tleft join kontr kon on kon.id=kp.id_kontr\r\n" +
               "            \tleft join zallelor_slurz urz on urz.id=xxx.id_zallelor_slurz\r\n" +
               "            \torder by numer\r\n" +
               "            ";

            // The query text is copied into h1, and h1 is what gets sent; s1 keeps the same text.
            h1=s1;
            SqlSetCommand( h1);
            SqlOpenQuery();
        }

        /// <summary> Real beginning of report </summary>
        public new void

        A91()
        {
            // The company block sits at x 10, one line every 4 units from y 5 to y 21, with
            // TFirma[3] and TFirma[4] (adres and numer) joined by a space on one line; positions 8
            // and 9 (miejsdata, godzmin) go at the top right.
            Draw("STR", TFirma[0] ,"Verdana",10,0,0,0,0,10,5,0);
            Draw("STR",TFirma[1],"Verdana",10,0,0,0,0,10,9,0);
            Draw("STR",TFirma[2],"Verdana",10,0,0,0,0,10,13,0);
            Draw("STR",TFirma[3]+" "+TFirma[4],"Verdana",10,0,0,0,0,10,17,0);
            Draw("STR",TFirma[5],"Verdana",10,0,0,0,0,10,21,0);
            Draw("STR",TFirma[8],"Verdana",10,0,0,0,0,160,5,0);
            Draw("STR",TFirma[9],"Verdana",10,0,0,0,0,190,9,0);
            Draw("STR","Zestawienie wypożyczeń wagonów.","Verdana",13,1,0,0,0,80,10,0);
            // The page number uses kind NRS instead of STR and passes its pattern string
            // unchanged.
            Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,175,12,0);

            // Vertical spacing comes from these two moves: 20 before the p07 banner and 2 between
            // the banner and the header rows.
            LineMove(1,20);
            // p07 prints poc_rap, which A00 sets to "Początek raportu" only around its 91 calls
            // and clears right after, so a later run of A91 prints this banner empty.
            DruP("p07",poc_rap);
            LineMove(1,2);
            // Each header label is split over two rows, and each row passes twelve strings, one
            // per column width in Init; their order must match the SELECT list and the t indices
            // in A01.
            DruP("p01","Numer","Nr rejestracyjny","NIP","Data","Data","Ilość","Rodzaj","Cena za","%     ","Cena      ","Wartośc","Opis");
            DruP("p02","     ","/ewi. pojazdu   ","   ","od  ","do  ","     ","kontr.","dzień  ","rabatu","po rabacie","       ","    ");

        }

        /// <summary> End of report </summary>
        public new void

        A92()
        {
            // kon_rap stays empty until the last step of A00 sets it to "Koniec raportu", so this
            // row is blank if printed before then.
            DruP("p08",kon_rap);
        }

        /// <summary> Initialization of report </summary>
        public new void

        A00()
        {
            // There are twelve entries, one per query column, and each is passed true except Opis,
            // which is passed false; the label text here is spelled differently from the A91
            // headers (Nip vs NIP).
            ColumnHide("p00","Numer",true);
            ColumnHide("p01","Nr rejestracyjny",true);
            ColumnHide("p02","Nip",true);
            ColumnHide("p03","Data od",true);
            ColumnHide("p04","Data do",true);
            ColumnHide("p05","Ilość",true);
            ColumnHide("p06","Rodzaj kontr.",true);
            ColumnHide("p07","Cena dzień",true);
            ColumnHide("p08","% rabatu",true);
            ColumnHide("p09","Cena po rabacie",true);
            ColumnHide("p10","Wartość",true);
            ColumnHide("p11","Opis", false);

            // raport is the key given to RunAlgor, Header and Footer, and it equals the class
            // name.
            raport="PKPREJ4DRU";

            // The order of steps matters: the 90 step runs first, then poc_rap and kon_rap are set
            // before the 91 step and the Header call, and poc_rap is cleared only after both.
            RunAlgor(raport,90);
            poc_rap="Początek raportu";
            kon_rap="";
            RunAlgor(raport,91);
            Header(raport,91);
            Footer(raport,92);

            poc_rap="";

            // TOrder and TKumul are both created with Tabl(0) and handed to SqlSorti together with
            // "t", the same name whose elements A01 prints.
            TOrder=Tabl(0);
            TKumul=Tabl(0);
            SqlSorti("t",TOrder,TKumul);
            // This is set last, so kon_rap holds the closing text only once the sort setup has
            // been made.
            kon_rap="Koniec raportu";
        }

        /// <summary> Print next row </summary>
        public new void

        A01()
        {
            // Prints one p03 row from t[0] to t[11], in SELECT order: numer, nr_rejestracyjny,
            // nip, d_od, d_do, ilosc, rodzaj_kontr, cena_dzien, pr_rabatu, cena_dzien_rabat,
            // wartosc, opis.
            DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11]);
        }

        /// <summary> Operations performed before "A01" report </summary>
        public new void

        A02()
        {
            // Resets the shared field p2 to 0.
            p2=0;
        }

        /// <summary> When 0, then last row </summary>
        public new void

        A99()
        {
            // Sets the shared field x to 1 each time it runs.
            x=1;
        }

        /// <summary> Initialization of print formats </summary>
        public override void Init()
        {
            // Each of p00–p03 gets twelve columns in SELECT order; the p01–p03 widths add up to
            // 105 (4+11+13+9+8+5+7+6+4+8+9+21), while p00 uses 10 instead of 11 for the second
            // column, giving 104.
            Rtf("p00","4X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","10X",  Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","13X",  Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","9X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","8X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","5X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","7X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","6X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","4X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","8X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","9X",   Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","21X",  Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","11X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","13X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","9X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","8X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","5X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","7X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","6X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","8X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","9X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","21X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","11X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","13X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","9X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","8X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","5X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","7X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","6X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","8X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","9X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","21X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","11X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // In the data row p03, only NIP (13X), price per day (6X), price after discount (8X)
            // and value (9X) are left-aligned; every other column is centered.
            Rtf("p03","13X",  Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","9X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","8X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","5X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","7X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","6X",   Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","4X",   Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","8X",   Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","9X",   Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","21X",  Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p07 and p08 are a single 34-wide, right-aligned column drawn in CadetBlue, used for
            // the banner rows printed by A91 and A92; both pass false where the table rows pass
            // true.
            Rtf("p07","34X",  Fonts.Arial9,Alignment.Right,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p08","34X",  Fonts.Arial9,Alignment.Right,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            SeparatorBeforeFirstColumn("p07",false);
            SeparatorBeforeFirstColumn("p08",false);
            // The header rows p01 and p02 and the data row p03 get identical top and bottom
            // borders, and p01 differs from the others only by passing 2 instead of 1 as the
            // second FormatRow argument.
            FormatRow("p01",2,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,12,0,4,KnownColor.Black);
            BottomBorder("p01",0,12,0,4,0,KnownColor.Black);
            FormatRow("p02",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p02",0,12,0,4,KnownColor.Black);
            BottomBorder("p02",0,12,0,4,0,KnownColor.Black);
            FormatRow("p03",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p03",0,12,0,4,KnownColor.Black);
            BottomBorder("p03",0,12,0,4,0,KnownColor.Black);

        }

    }

}
