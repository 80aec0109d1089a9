/*
 * Prints barcode labels for one barcode record. A00 loads layout offsets from kody_kreskowe (or
 * zeros if no row exists), runs the A90 query, and sorts the rows into t; A01 then draws each
 * row's label from t and PAR. PAR[0..3] shift the barcode and box geometry, PAR[4] and PAR[6]
 * switch the index and name lines on, and PAR[5] and PAR[7] shift those lines vertically. For
 * idfirm "WELBELOR" A01 uses a fixed layout instead.
 */
using System.Linq;
using QualaTro.Algor;
using System.Drawing.Imaging;

namespace QualaTro.Report.M1.MgButtony
{
    public class MS01KKDRU : ReportBase
    {
        public void A90()
        {
            // Columns land in t[0]..t[5]: barcode, index, name, location (place plus description,
            // else rack-sector-shelf), indek_eto, and the name cut to 25 characters.
            s1 = "SELECT  \tkk.kod_kreskowy,\r\n"
            + "            \t\t\t\tsl.indek,\r\n"
            + "            \t\t\t\tcoalesce(sl.nazwa,''),\r\n"
            + "            \t\t\t\tcase when coalesce(lok.miejsce,'')<>'' then (lok.miejsce ||coalesce(' - '||lok.opis,''))\r\n"
            + "            \t\t  \t          else coalesce(lok.regal||'-','')||''||coalesce(lok.sektor||'-','')||''||coalesce(lok.polka,'')\r\n"
            + "            \t\t \t  \tend,\r\n"
            + "            \t\t\t\tcoalesce(indek_eto,''),\r\n"
            + "            \t\t\t\tsubstring(sl.nazwa for 25)\r\n"
            + "            \t\tFROM mg_kody_kreskowe kk\r\n"
            + "            \t\tJOIN mg_slin sl on sl.id = kk.id_mg_slin\r\n"
            + "            \t\tLEFT JOIN mg_lokalizacja lok ON lok.id = sl.id_mg_lokalizacja\r\n"
            + "            \t\tWHERE kk.id  = :MS01KK.id";
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        public void A00()
        {
            // The boolean sort with desc puts a row whose user_name matches current_user first, so
            // a user's own layout wins over a shared one.
            SqlSetCommand(
            "select coalesce(dx,0),coalesce(dy,0),coalesce(szerokosc,0),coalesce(wysokosc,0"
            + "),coalesce(napis1,true),coalesce(napis_dy,0),coalesce(napis2,true),coalesce("
            + "napis2_dy,0) from kody_kreskowe where algorytm='BMS01KKDRU' order by coalesce"
            + "(user_name,'')=current_user desc  limit 1", 0);
            SqlOpenQuery();
            PAR = ReadSelect();
            // PAR must hold eight values because A01 indexes it up to PAR[7].
            if (! IsSelect)
            {
                // Brak rekordu na wydruki - wartości domyślne.
                // dx=0,dy=0,szerkokosc="0",wysokosc=0,napis1=true,napis_dy=0,napis2=true,napis2_dy=0
                PAR = Tabl(0, 0, 0, 0, true, 0, true, 0);
            } // end of if

            raport = "BMS01KKDRU";
            A90();  // Open Query - pytanie do bazy danych
            TOrder = Tabl(0); // zbiory, po ktorych agregujemy
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);  // SqlSorti
        }
        public void A01()
        {
            // Only rows with a barcode get the barcode and the white box drawn beneath it.
            if (!IsEmpty(t[0]))
            {
                // kod kreskowy i ramka wg geometrii z kody_kreskowe
                Draw("BAR", "0039", ToString(t[0]), 5 + PAR[0], 5 + PAR[1], 45 + PAR[2], 15 + PAR[3]);
                Draw("BOX", 5 + PAR[0], 18 + PAR[1], 35 + PAR[2], 3 + PAR[3], 255, 255, 255);
            } // end of if
            if (idfirm == "WELBELOR")
            {
                // Text is centered on 27.5: half the measured width, rounded by ToInt, is
                // subtracted, so a width of 20 gives x = 17.5.
                x = 27.5 - ToInt(LengthText(t[1], "Verdana", 8, 1) / 2.0);
                Draw("STR", t[1], "Verdana", 8, 1, 0, 0, 0, x, 19, 0);
                // A name 60 or wider is not centered but drawn with DrawY from x=5, with 60 as its
                // last argument.
                if (ToInt(LengthText(t[2], "Courier New", 8, 1)) < 60)
                {
                    x = 27.5 - ToInt(LengthText(t[2], "Courier New", 8, 1) / 2.0);
                    Draw("STR", t[2], "Courier New", 8, 1, 0, 0, 0, x, 23, 0);
                }
                else
                    DrawY("STR", t[2], "Courier New", 8, 1, 0, 0, 0, 5, 23, 0, 0, 0, 60);

                x = 27.5 - ToInt(LengthText(t[3], "Verdana", 8, 1) / 2.0);
                Draw("STR", t[3], "Verdana", 8, 1, 0, 0, 0, x, 32, 0);

                x = 27.5 - ToInt(LengthText(t[4], "Verdana", 8, 1) / 2.0);
                Draw("STR", t[4], "Verdana", 8, 1, 0, 0, 0, x, 35, 0);
                // The return skips the configurable layout below.
                return;
            } // end of if

            // lp is the running line position; it moves down 4 after the index line so the name
            // prints under it.
            lp = 19;
            if (PAR[4])
            { // indeks towaru pod kodem
                x = 27.5 - ToInt(LengthText(t[1], "Verdana", 8, 1) / 2.0);
                Draw("STR", t[1], "Verdana", 8, 0, 0, 0, 0, x, lp + PAR[5], 0);
                lp = lp + 4;
            } // end of if
            if (PAR[6])
            { // nazwa towaru
                x = 27.5 - ToInt(LengthText(t[5], "Courier New", 8, 1) / 2.0);
                Draw("STR", t[5], "Courier New", 8, 0, 0, 0, 0, x, lp + PAR[7], 0);
            } // end of if
        }
        public override void Init()
        {
        }
    }
}
