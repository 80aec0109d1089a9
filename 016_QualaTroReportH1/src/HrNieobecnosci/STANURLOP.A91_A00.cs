/*
 * Sets up a leave report: A91 fills the title, a month-and-year subtitle and two column-heading
 * rows, and A00 prepares a run. A00 sets page orientation, runs algorithm 90 and header 91 with
 * selekcja raised, then flags the twenty columns p00–p19. The flags for some columns depend on
 * idfirm and dod_opis. A00 ends by resetting t2–t4, building the TOrder and TKumul tables and
 * passing both to SqlSorti.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    //--------------------------------
    //Raport: Stan urlopów
    //--------------------------------
    public partial class STANURLOP : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Urlop do wykorzystania";
            raport_selekcja = true;
            // The second title line is the month and year taken from mcKala and rokKala; the third
            // is left blank.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";

            // dod_opis chooses the header algorithm, just as it chooses orientation and the
            // contract-column flags in A00.
            if (dod_opis) RunAlgor("NAGLOWEK1", 0);
            else RunAlgor("NAGLOWEK0", 0);

            // Both heading rows hold 20 labels after the row tag, one for each column p00–p19.
            // Each group title sits over the hours column of its days/hours/minutes triple.
            DruP(new string[]{"p21",
    "Lp.","Numer  ","Nazwisko i imię","Etat","Dział","Rodz","   ","Urlop przyznany","","   ","Urlop zaległy","","   ","Urlop należny","","","Urlop łącznie","","Data  ","Lp   "});
            DruP(new string[]{"p22",
    "   ","       ","               ","    ","     ","url","dni","godzin","minut  ","dni","godzin","minut  ","dni","godzin","minut  ","dni","godzin","minut","umowy do","umowy"});
        }

        public void A00()
        {
            if (dod_opis) Orientacja(1); else Orientacja(0);
            p = 0; fl_b = false;
            // selekcja stays true only while algorithm 90 and header 91 run, and is cleared before
            // the columns are flagged.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            ColumnHide("p00", "Lp",                        true);
            ColumnHide("p01", "Numer",                     true);
            ColumnHide("p02", "Nazwisko i imię",           true);
            ColumnHide("p03", "Etat",                      true);
            ColumnHide("p04", "Dział",                     true);
            ColumnHide("p05", "Rodzaj urlopu",             true);
            // For PUP and ZUP the granted columns p06–p08 get true and the due columns p12–p14 get
            // false; any other idfirm gets the reverse.
            if (idfirm == "PUP" || idfirm == "ZUP")
            {
                ColumnHide("p06", "Urlop przyznany - dni",     true);
                ColumnHide("p07", "Urlop przyznany - godziny", true);
                ColumnHide("p08", "Urlop przyznany - minuty",  true);
            }
            else
            {
                ColumnHide("p06", "Urlop przyznany - dni", false);
                ColumnHide("p07", "Urlop przyznany - godziny", false);
                ColumnHide("p08", "Urlop przyznany - minuty", false);
            }
            ColumnHide("p09", "Urlop zaległy - dni",       true);
            ColumnHide("p10", "Urlop zaległy - godziny",   true);
            ColumnHide("p11", "Urlop zaległy - minuty",    true);
            if (idfirm == "PUP" || idfirm == "ZUP")
            {
                ColumnHide("p12", "Urlop należny - dni", false);
                ColumnHide("p13", "Urlop należny - godziny", false);
                ColumnHide("p14", "Urlop należny - minuty", false);
            }
            else
            {
                ColumnHide("p12", "Urlop należny - dni", true);
                ColumnHide("p13", "Urlop należny - godziny", true);
                ColumnHide("p14", "Urlop należny - minuty", true);
            }
            ColumnHide("p15", "Urlop łącznie - dni",       true);
            ColumnHide("p16", "Urlop łącznie - godziny",   true);
            ColumnHide("p17", "Urlop łącznie - minuty",    true);
            if (dod_opis)
            {
                ColumnHide("p18", "Data umowy do", true);
                ColumnHide("p19", "Lp umowy", true);
            }
            else
            {
                ColumnHide("p18", "Data umowy do", false);
                ColumnHide("p19", "Lp umowy", false);
            }

            // Each of t2–t4 is replaced by what SqlZerujT returns, so every run starts from those
            // results.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);

            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);
        }



    }
    }
