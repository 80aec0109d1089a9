/*
 * Lays out one fill-in payout order form by drawing fixed Courier New label rows with dotted
 * blanks at x 10, then drawing the form's values (podstawa, opis, the t entries, kwota, tytulem,
 * real_name) over those blanks. The shared cursor y starts at 50 and moves down by fixed steps
 * after each row. sposob picks between bank-transfer and cash wording in three places. The lower
 * section is framed by two side-by-side rectangles that the remaining rows fall inside.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Wniosekozaliczke
{
    public partial class ZLECENIE : ReportBase
    {
        public void A01()
        {
            // When lp is above zero, NowaStrona runs first so this form starts a fresh page;
            // otherwise drawing continues on the current one.
            if (lp > 0)
            {
                NowaStrona();
            }
            // y is reset to 50 whatever page we are on, so every form begins at the same height.
            y = 50;

            Draw("STR","Na podstawie ...............................................................",
                "Courier New",11, 0,0,0,0,  10,  y, 0 );
            // Values are drawn at y - 1, one unit above the dotted label drawn at y, so they sit
            // on the blank rather than through it.
            Draw("STR", podstawa,
                "Courier New",11,  2,0,0,0,  50, y -1, 0 );

            y += 7;
            Draw("STR", "polecam wypłacić ...........................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);

            // Only an exact "B" selects the bank wording; any other value, including null, falls
            // to the cash text.
            if (sposob == "B")
            {
                opis = "przelewem z banku";
            }
            else
            {
                opis = "gotówką z kasy w/m";
            }

            Draw("STR", opis,
                "Courier New", 11, 2, 0, 0, 0, 60, y - 1, 0);

            y += 7;
            Draw("STR", "Panu(i) ....................................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", t[1] + " " + t[2],
                "Courier New", 11, 2, 0, 0, 0, 60, y - 1, 0);

            y += 7;
            Draw("STR","............................................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", t[3] + ", " + t[4],
                "Courier New", 11, 2, 0, 0, 0, 60, y - 1, 0);

            y += 7;
            Draw("STR","kwotę w wysokości zł .......................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", Format(kwota, "### ##0.00"),
                "Courier New", 11, 2,0,0,0, 70, y - 1, 0);

            y += 7;
            Draw("STR", "słownie ....................................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", Slownie(kwota),
                "Courier New", 11, 2, 0, 0, 0, 30, y - 1, 0);

            y += 7;
            Draw("STR", "tytułem ....................................................................",
    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", tytulem,
                "Courier New", 11, 2, 0, 0, 0, 30, y - 1, 0);

            // With y at 50 and six steps of 7, y reaches 92 at the tytulem row, and this wider gap
            // of 10 puts the boxes at 102.
            y += 10;

            // Each box is 90 wide and 55 tall, at x 10 and 100. The later steps add up to 46, so
            // the last caption row lands at 148, inside the boxes' bottom edge at 157.
            Draw("REC", 10, y, 90, 55, 0, 0, 0, 1);
            Draw("REC", 100, y, 90, 55, 0, 0, 0, 1);

            y += 3;

            if (sposob == "B")
            {
                Draw("STR", " Sporządził:  ......................   Przelano dnia ............. 20...r.",
                    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            }
            else
            {
                Draw("STR", " Sporządził:  ......................   Wypłacono dnia ............ 20...r.",
                    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            }



            // The preparer's name uses size 10, not 11, at x 49 so it fits on the blank after the
            // "Sporządził:" label.
            Draw("STR", real_name,
                "Courier New", 10, 2, 0, 0, 0, 49, y - 1, 0);

            y += 4;
            Draw("STR", "                    podpis",
                "Courier New", 11, 2, 0, 0, 0, 10, y, 0);

            y += 7;

            if (sposob == "B")
            {
              Draw("STR", " Sprawdzono pod      Sprawdzono pod   Wyciąg bankowy Nr ....... poz ......",
                "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            }
            else
            {
                Draw("STR", " Sprawdzono pod      Sprawdzono pod   Raport kasowy Nr ....... poz .......",
                    "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            }

            y += 5;
            Draw("STR", "     wzg.            wzg. formalnym   Wykaz dowodów  ",
                "Courier New", 11, 0, 0, 0, 0, 10, y, 0);

            y += 5;
            Draw("STR", " merytorycznym        i rachunkowym   opłaconych    Nr ....... poz .......",
                "Courier New", 11, 0, 0, 0, 0, 10, y, 0);
            y += 3;
            y += 4;
            Draw("STR", " ...............    ................  Kwotę zł ....... otrzymałem-przelano",
                "Courier New", 11, 0, 0, 0, 0, 10, y, 0);

            y += 4;
            Draw("STR", "     podpis             podpis",
                               "Courier New", 11, 2, 0, 0, 0, 10, y, 0);

            y += 7;
            Draw("STR", " ...................................    ................   ................",
                "Courier New", 11, 0, 0, 0, 0, 10, y, 0);

            y += 4;
            Draw("STR", "           Główny księgowy                    data             podpis",
                "Courier New", 11, 2, 0, 0, 0, 10, y, 0);

            // This leaves y at 155, two units below the last caption. Nothing later in this method
            // reads it.
            y += 7;
        }
    }
}
