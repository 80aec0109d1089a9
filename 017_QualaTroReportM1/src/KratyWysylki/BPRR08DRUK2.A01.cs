/*
 * Prints one detail row of a shipping-grid report per call, treating t as the current record and
 * the class fields as state carried over from the previous call. When the package number in t[12]
 * differs from the stored one, the previous package's totals are printed and a page break may be
 * forced. The new package's header is then printed and suma is reset. Each call ends by printing
 * the detail line and storing the package, quantity sum, weight, sort code and pallet for the next
 * call.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR08DRUK2 : ReportBase
    {
        public void A01()
        {
            // Coalesced with an empty string because it is compared below and then stored in
            // paczka.
            t[12] = Coalesce(t[12], "");
            if (ToString(paczka) != ToString(t[12]))
            {
                // When paczka is "-1", the totals block for a previous package is skipped.
                if (paczka != "-1")
                {
                    DruP("p02", "", "", "Suma krat i stopni (szt)", suma);

                    // waga holds only the last row's t[9] because it is overwritten rather than
                    // summed.
                    DruP("p03", "", "", "Masa netto (kg)", Format(ToString(waga), "####### ##0.00##"));
                    DruP("p04", "", "", "", "");
                    DruP("p04", "", "", "", "");
                }

                // srt still holds the previous row's t[10] here because it is reassigned only at
                // the end. Each rule forces a new page only when the Y position is above 50.
                if (srt == 1 && t[11] != nr_pallette && t[10] == 1)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                    }
                }

                if (srt == 1 && t[10] == 2)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                    }
                }

                if (srt == 1 && t[10] == 3)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                        // After the break, pallete is set to "-2"; the end of this method
                        // overwrites it again when the new sort code is below 3.
                        pallete = "-2";
                    }
                }

                if (srt == 1 && t[10] == 4)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                        pallete = "-2";
                    }
                }

                if (srt == 2 && t[10] == 3)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                        pallete = "-2";
                    }
                }

                if (srt == 2 && t[10] == 4)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                        pallete = "-2";
                    }
                }

                // When the previous sort code is 2, a pallet change alone can break the page,
                // whatever t[10] is.
                if (srt == 2 && t[11] != nr_pallette)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                        pallete = "-2";
                    }
                }

                if (srt == 3 && t[10] == 4)
                {
                    if (GetPosY() > 50)
                    {
                        NowaStrona();
                    }
                }

                if (maluj)
                {
                    A10();
                }

                // The header is printed twice, and only the first pass adds t[14] empty p01 rows
                // plus empty p02 and p03 rows.
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);
                    DruP("p04", "Zlecenie produkcyjne nr", "", t[0] + "     (Nr kontr " + t[4] + ")", "Paczka nr " + ToString(t[5]));
                    if (!IsEmpty(t[1]))
                    {
                        DruP("p05", "Umowa klienta nr", "", t[1], "");
                    }
                    if (dane_d != 6)
                    {
                        DruP("p06", "Klient", "", t[2], "");
                        DruP("p06", "      ", "", t[3], "");
                    }

                    DruP("p21", "Nr poz.", "", "Asortyment", "Ilość");
                    if (i == 0)
                    {
                        il_el_p = ToInt(t[14]);
                        for (int i1 = 0; i1 < il_el_p; i1++)
                        {
                            DruP("p01", "", "", "", "");
                        }
                        DruP("p02", "", "", "", "");
                        DruP("p03", "", "", "", "");
                    }
                }
                // Reset after the header so that the current row's quantity starts the new package
                // sum.
                suma = 0;
            }

            DruP("p01", t[6], t[15], t[7], t[8]);
            zlec = t[0];
            paczka = t[12];
            // For example, quantities 3 and 5 in one package leave suma at 8, which is printed as
            // the total when the next package starts.
            suma = suma + t[8];
            waga = t[9];
            srt = t[10];
            // Pallet values are taken only when the new sort code is below 3, so rows with codes 3
            // and 4 keep the pallet that the break rules compare against.
            pallete = srt < 3 ? ToString(t[11]) : pallete;
            nr_pallette = srt < 3 ? t[11] : nr_pallette;
        }
    }
}
