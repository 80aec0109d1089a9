/*
 * Draws the page header of the employee equipment card: place and date, page number, company
 * lines, a stamp placeholder and the title, then employee details picked by fl and
 * pierwsza_strona, and last the two-row header of the item table.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTS07RAP1 : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            poz_nag = 8;
            // The place comes from TFIRMA[9] and the date is today's, giving text such as
            // "<place>, dn. dd.MM.yyyy r.".
            raport_miejsce_data = TFIRMA[9] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";
            Draw("STR",  raport_miejsce_data,  "Verdana", 10, 0, 0, 0, 0, 200, poz_nag,  0,  1);
            // The page number goes at the same x (200) as the date, 5 units lower.
            Draw("NRS",  "Strona + | Strona +/ *",  "Verdana", 10, 0, 0, 0, 0, 200, poz_nag + 5,  0,  1);
            LineMove(8, 2);
            DruY("n02", "",   TFIRMA[0], "", "");
            DruY("n02", "",   TFIRMA[1], "", "");
            DruP("n01", "",   "...........................................................", "", "");
            DruP("n01", "",   "(nazwa jednostki - pieczęć)", "", "");
            Draw("STR",  "KARTA WYPOSAŻENIA PRACOWNIKA",  "Verdana", 11, 1, 0, 0, 0, 70, 55,  0,  0);
            x8 = 2;
            // Of the four fl/pierwsza_strona cases, first pages take the name from T[3] and later
            // pages from t[4].
            if (fl && pierwsza_strona)
            {
                LineMove(8, 2);
                DruP("n03", "",   "Imię i nazwisko:  "+T[3], "", "");
                DruP("n03", "",   "Stanowisko:  "+OSOBA[0], "", "");
                DruP("n03", "",   "Jednostka organizacyjna:  "+TFIRMA[1], "", "");
                DruP("n03", "",   "Komórka organizacyjna:  "+OSOBA[1], "", "");
            }
            
            if(fl && !pierwsza_strona)
            {
                LineMove(8, 2);
                DruP("n03", "",   "Imię i nazwisko:  "+t[4], "", "");
                DruP("n03", "",   "Stanowisko:  " + OSOBA[0], "", "");
                DruP("n03", "",   "Jednostka organizacyjna:  "+TFIRMA[1], "", "");
                DruP("n03", "",   "Komórka organizacyjna:  "+OSOBA[1], "", "");
            }

            // With fl false, a later page prints only the name, and a first page prints no
            // employee lines at all.
            if(!fl && !pierwsza_strona)
            {
                LineMove(8, 2);
                DruP("n03", "",   "Imię i nazwisko:  "+t[4], "", "");
                x8 = 2;
            }
            // x8 is 2 on every path, so the gap before the table is the same in each case.
            LineMove(x8, 2);
            DruP("p01",  "L.p.",  "Numer inwentarzowy",  "Nazwa składnika majątku",  "Ilość  ",  "Dysponent");
            // Each entry in this second row sits under a first-row column, adding the unit hint
            // under "Ilość" and the name hint under "Dysponent".
            DruP("p02",  "    ",  "                 ",  "                       ",  "(j.m.) ",  "(imię i nazwisko)      ");
        }


    }
}
