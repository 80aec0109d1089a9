/*
 * Writes one transfer record from the row in t, using the amount in kwota and the invoice numbers
 * in nr_fak, then resets those fields so the next group of transfers starts empty. If lp shows
 * that more than one transfer was merged, it displays a message first. The two layouts share the
 * same reset steps but build the detail and payee text differently.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUMW : AlgorBase
    {
        public void A02()
        {
           
            // Only the company whose TFirma[8] is "WELBELOR" gets the longer record layout with four
            // detail lines and a split payee name; every other company uses the shorter layout
            // below.
            if (TFirma[8] == "WELBELOR")
            {
                dlug = Length(nr_fak);
                // Drops the first character of nr_fak, so "X12" becomes "12".
                nr_fak = Substring(nr_fak, 1, dlug - 1);
                
                // Double quotes become single quotes before the date text is passed to ToInt.
                _data = Replace(ToString(t[8]), "\"", "'");
                sz = konto + ToString(nr_fak) + "&";
                // The text is cut into four 35-character pieces: offsets 0, 35, 70 and 105.
                szczegoly1 = Substring(sz, 0, 35);
                szczegoly2 = Substring(sz, 35, 35);
                szczegoly3 = Substring(sz, 70, 35);
                szczegoly4 = Substring(sz, 105, 35);

                aa = ToString(t[19]) + " " + ToString(t[28]);
                od1 = Substring(sz, 0, 35);
                od2 = Substring(ToString(t[24]), 0, 35);
                od3 = Substring(ToString(t[25]), 0, 35);
                od4 = Substring(ToString(t[22]), 0, 35);

                var nazwa = ToString(t[39]);
                var nazwa1 = Substring(ToString(nazwa), 0, 35);
                var nazwa2 = Substring(ToString(nazwa), 35, 35);
                
                // The amount is sent in hundredths, so 12.34 becomes 1234.
                DTVAdd("P", t[26], t[16], od1, od2, od3, od4, t[35], t[17], t[37], nazwa1, nazwa2, "", t[38], t[36], ToInt(_data), ToInt(kwota * 100), t[34], szczegoly1, szczegoly2, szczegoly3, szczegoly4, "A60", "A60", "N", "S", t[16]);


                if (lp > 1) ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
                // The counters are cleared only after DTVAdd, so the record and the message both
                // use the merged total.
                lp = 0;
                kwota =0;
                x = 1;
                nr_fak = "";
            }
            else
            {
                dlug = Length(nr_fak);

                nr_fak = Substring(nr_fak, 1, dlug - 1);
                _data = Replace(ToString(t[8]), "\"", "'");
                sz = ToString(t[30]) + " F-RA" + ToString(nr_fak);
                // Only the first 35 characters are kept, and the three trailing bars leave the
                // other three detail fields empty.
                szczegoly = Substring(sz, 0, 35) + "|||";

                aa = ToString(t[19]) + " " + ToString(t[28]);
                od1 = Substring(aa, 0, 35);
                od2 = Substring(ToString(t[24]), 0, 35);
                od3 = Substring(ToString(t[25]), 0, 35);
                od4 = Substring(ToString(t[22]), 0, 35);

                // Company fields and payee lines are each joined with "|" into a single argument.
                DTVAdd("P", t[26], 110, ToInt(_data), ToInt(kwota * 100), 0, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[4] + "|" + TFirma[3], od1 + "|" + od2 + "|" + od3 + "|" + od4, 0, 0, szczegoly, "", "", "", "");
                
                if (lp > 1) ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
                lp = 0;
                kwota = 0;
                x = 1;
                nr_fak = "";
            }



        }

    }
}
