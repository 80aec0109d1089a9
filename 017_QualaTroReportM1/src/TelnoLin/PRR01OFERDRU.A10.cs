/*
 * A10 runs A41, then fills two fresh tables through SqlSorti while the flag tr is set, and moves
 * down with LineMove. When POZ_KONTR_DRU_N[0] is positive, OFER[12] is set, rodzaj is not "D" and
 * OFER[11] is set, it prints suma with its currency ZLECE[3] and " + VAT", then prints the same
 * amount in words.
 */
using System.Windows;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR01OFERDRU : ReportBase
    {
        public void A10()
        {
            
            A41();
            // tr stays true only for the SqlSorti call and is cleared right after it.
            tr = true;
            // suma starts at zero here and is read later, when the total is printed.
            suma = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul, 11);
            tr = false;
            LineMove(1,5);
            if (POZ_KONTR_DRU_N[0] > 0)
            {
                    // An empty OFER[12] becomes false, so the test below gets a plain flag.
                    OFER[12] = IsEmpty(OFER[12]) ? false : OFER[12];

                    if (OFER[12])
                    {
                        if(rodzaj != "D")
                        {
                            OFER[11] = IsEmpty(OFER[11]) ? false : OFER[11];
                            if(OFER[11])
                            {
                                // The three sections of the mask are for positive, negative and
                                // zero amounts, so a zero total prints as 0.00.
                                maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
                                DruP("e02","",wartosc + "    " + Format(suma, maska) + " " + ZLECE[3] + " + VAT");
                                if (ZLECE[3] == "PLN")
                                    DruY("e03", "", slownie + "    " + Slownie(suma) + " + VAT");
                                else
                                {
                                    // For a currency other than PLN, the words language follows
                                    // wersja: PL gives "PLN", RU "RUS", FR "FRA", EN "ANG", and
                                    // any other value falls back to "GER".
                                    if (wersja == "PL")
                                    {
                                            DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "PLN") + " + VAT");
                                    }
                                    else
                                    {
                                        if (wersja == "RU")
                                        {
                                                  DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "RUS") + " + VAT");
                                        }
                                        else if (wersja == "FR")
                                        {
                                                  DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "FRA") + " + VAT");
                                        }
                                        else if (wersja == "EN")
                                        {
                                                  DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "ANG") + " + VAT");
                                        }
                                        else
                                        {
                                                  DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "GER") + " + VAT");
                                        }
                                    }
                                }
                            // The line move runs only when the total lines were printed.
                            LineMove(1,"e02");
                            }
                        }
                    }
            }
        }
    }
}
