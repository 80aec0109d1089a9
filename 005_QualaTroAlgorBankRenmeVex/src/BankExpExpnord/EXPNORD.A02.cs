/*
 * Writes one accumulated transfer through DTVAdd and then resets lp, kwota and x. For company type
 * KEF or KEZ, the invoice number and the name lines are trimmed to fixed widths first; otherwise
 * the fields of t pass through as they are.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
    public partial class EXPNORD : AlgorBase
    {
        public void A02()
        {
            if (TFirma[8] == "KEF" || TFirma[8] == "KEZ")
            {
                dlug = Length(nr_fak);
                // Keeps dlug - 1 characters from position 1, so the text gets one character
                // shorter.
                nr_fak = Substring(nr_fak, 1, dlug - 1);
                if (Length(nr_fak) > 33)
                {
                    // Capped at 33, so with the trailing space added below it is at most 34.
                    nr_fak = Substring(nr_fak, 0, 33);
                }
                nr_fak = nr_fak + " ";
                _data = Replace(t[8], "\"", "'");
                szczegoly = konto + "|" + nr_fak + "|" + t[7] + "|" + "Nr przelewu: " + ToString(t[2]);
                a = t[19] + t[28];
                // Each name line is cut to 35 characters before the four are joined with "|".
                nazkon1 = Substring(a, 0, 35);
                a = t[20] + t[29];
                nazkon2 = Substring(a, 0, 35);
                nazkon3 = Substring(t[22], 0, 35);
                a = t[24] + " " + t[25];
                nazkon4 = Substring(a, 0, 35);
                nazwakontr = nazkon1 + "|" + nazkon2 + "|" + nazkon3 + "|" + nazkon4;
                // The amount is sent in hundredths: a kwota of 12.34 gives 1234.
                DTVAdd("P", t[26], 110, ToInt(_data), ToInt(kwota * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[4] + "|" + TFirma[3], nazwakontr, 0, nr_banku, szczegoly, "", "", "51");
                // Reports only when more than one transfer was merged into kwota.
                if (lp > 1)
                {
                    ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
                }
                lp = 0; 
                kwota = 0;
                x = 1;
                // nr_fak is cleared only on this path.
                nr_fak = "";
                return;
            }
            szczegoly = konto + "|" + t[12] + "|" + t[7] + "|" + "Nr przelewu: " + ToString(t[2]);
            DTVAdd("P", t[26], 110, t[9], ToInt(kwota * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[4] + "|" + TFirma[3], t[19] + "|" + t[20] + "|" + t[22] + "|" + t[24] + " " + t[25], 0, nr_banku, szczegoly, "", "", "51");
            if (lp > 1)
            {
                ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
            }
            lp = 0; 
            kwota = 0;
            x = 1;
        }
    }
}
