/*
 * Prints one detail row of a package report per call to A01, keeping state in fields such as
 * paczka, suma, waga, srt and nr_pallette between calls. When the package number in t[12] differs
 * from the stored one, it prints the previous package's totals, may start a new page, and prints a
 * fresh header. It then prints the row's detail line and stores the row's values for the next
 * call. Rows must arrive grouped by package, since each row is compared only with the one before
 * it.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK : ReportBase
    {
        public void A01()
        {
            // A null t[12] becomes "", so the comparison with paczka and the later store into
            // paczka both get a string.
            t[12] = Coalesce(t[12], "");

            if (ToString(paczka) != ToString(t[12]))
            {
                // When paczka is "-1" no footer is printed; otherwise suma and waga still hold the
                // previous package's values, because they are updated only at the end of this
                // method.
                if (paczka != "-1")
                {
                    DruP("p02", "", "", "Suma krat i stopni (szt)", suma);
                    DruP("p03", "", "", "Masa netto (kg)", Format(ToString(waga), "####### ##0.00##"));
                    DruP("p04", "", "", "", "");
                    DruP("p04", "", "", "", "");
                }

                #region strony

                // In these checks srt is still the previous row's t[10], compared with the current
                // row's t[10], and a break needs GetPosY() > 50; e.g. previous srt 2, current
                // t[10] 3, Y 120 gives a new page with pallete "-2".
                if (srt == 1 && t[11] != nr_pallette && t[10] == 1 && GetPosY() > 50)
                {
                    NowaStrona();
                }

                if (srt == 1 && t[10] == 2 && GetPosY() > 50)
                {
                    NowaStrona();
                }

                if (srt == 1 && t[10] == 3 && GetPosY() > 50)
                {
                    NowaStrona();
                    pallete = "-2";
                }

                if (srt == 1 && t[10] == 4 && GetPosY() > 50)
                {
                    NowaStrona();
                    pallete = "-2";
                }

                if (srt == 2 && t[10] == 3 && GetPosY() > 50)
                {
                    NowaStrona();
                    pallete = "-2";
                }

                if (srt == 2 && t[10] == 4 && GetPosY() > 50)
                {
                    NowaStrona();
                    pallete = "-2";
                }

                if (srt == 2 && t[11] != nr_pallette && GetPosY() > 50)
                {
                    NowaStrona();
                    pallete = "-2";
                }

                if (srt == 3 && t[10] == 4 && GetPosY() > 50)
                {
                    NowaStrona();
                }

                #endregion

                if (maluj) A10();

                // The header is printed twice, and only the first pass adds t[14] blank p01 rows
                // plus blank p02 and p03 rows.
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);

                    DruP("p04", "Zlecenie produkcyjne nr", "", t[0] + "     (Nr kontr " + t[4] + ")", "Paczka nr " + ToString(t[5]));
                    if (!IsEmpty(t[1])) DruP("p05", "Umowa klienta nr", "", t[1], "");
                    // Client lines are left out when dane_d is 6.
                    if (dane_d != 6)
                    {
                        DruP("p06", "Klient", "", t[2], "");
                        DruP("p06", "      ", "", t[3], "");
                    }
                    DruP("p21", "Nr poz.", "", "Asortyment", "Ilość");

                    if (i == 0)
                    {
                        il_el_p = ToInt(t[14]);
                        for (int e = 0; e < il_el_p; e++) DruP("p01", "", "", "", "");

                        DruP("p02", "", "", "", "");
                        DruP("p03", "", "", "", "");
                    }
                }

                suma = 0;
            }

            DruP("p01", t[6], t[15], t[7], t[8]);

            // -#-     ustawiamy globalne zmienne dla procedury
            zlec = t[0];
            paczka = t[12];
            // suma adds t[8] for each row, but waga takes only this row's t[9], so the footer
            // shows the last row's mass.
            suma = suma + t[8];
            waga = t[9];
            srt = t[10];

            // -#-     ustawiamy automatycznie nr palety
            pallete = srt < 3 ? ToString(t[11]) : pallete;
            nr_pallette = srt < 3 ? t[11] : nr_pallette;
        }

    }
}
