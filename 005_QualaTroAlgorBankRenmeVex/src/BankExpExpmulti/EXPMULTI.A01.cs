/*
 * Builds one transfer record from the field array t and the company fields TFirma, adds it through
 * DTVAdd, then marks the matching ks_przelew row as processed. The date source depends on
 * wersja_daty, and the record layout depends on whether TFirma[8] is "PEC".
 */
using System;



namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
    public partial class EXPMULTI : AlgorBase
    {
        public void A01()
        {

            // The "PEC" branch wraps the account and t[12] in "$" markers and keeps t[16] whole,
            // while the other branch passes them bare and shortens t[16].
            if (TFirma[8] == "PEC")
            {


                // Value "1" takes the date from t[9] and "2" from t[8]; any other value leaves
                // data unchanged.
                if (ToString(wersja_daty) == "1")
                {
                    data = t[9];
                }
                else if (ToString(wersja_daty) == "2")
                {
                    data = t[8];
                }

                id_bank = t[0];
                // Keeps characters 0-3, 5-6 and 8-9 of a separated year-month-day text, forming a
                // yyyyMMdd integer.
                data_prz = ToInt(Substring(ToString(data), 0, 4) + Substring(ToString(data), 5, 2) + Substring(ToString(data), 8, 2));
                nr_banku = ToInt(Substring(t[16], 2, 8));
                nr_banku_kontr = ToInt(Substring(t[17], 2, 8));

                konto = "$" + t[5] + "$";
                szczegoly = konto + "|" + (t[12] + "$") + "|" + t[7] + "|";

                // The amount goes in as hundredths, so 12.5 becomes 1250.
                DTVAdd("P", t[26], 110, data_prz, ToInt(t[3] * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[3] + "|" + TFirma[4], t[19] + "|" + t[20] + "|" + t[22] + "|" + t[24] + " " + t[25], 0, nr_banku_kontr, szczegoly, "", "", "51");

            }
            else
            {
                if (ToString(wersja_daty) == "1")
                {
                    data = t[9];
                }
                else if (ToString(wersja_daty) == "2")
                {
                    data = t[8];
                }

                id_bank = t[0];
                data_prz = ToInt(Substring(ToString(data), 0, 4) + Substring(ToString(data), 5, 2) + Substring(ToString(data), 8, 2));
                nr_banku = ToInt(Substring(t[16], 2, 8));
                nr_banku_kontr = ToInt(Substring(t[17], 2, 8));

                konto = t[5];
                // Runs after nr_banku has been read from t[16], so the bank number still comes
                // from the untrimmed value.
                t[16] = Substring(t[16], 10, 16);
                szczegoly = konto + "|" + t[12] + "|" + t[7] + "|";

                DTVAdd("P", t[26], 110, data_prz, ToInt(t[3] * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[3] + "|" + TFirma[4], t[19] + "|" + t[20] + "|" + t[22] + "|" + t[24] + " " + t[25], 0, nr_banku_kontr, szczegoly, "", "", "51");
            }

            SqlSetCommand(" UPDATE ks_przelew SET d_przelewu=:_data,status='2',data_print=Now()  WHERE id=:_id ");
            SqlAddParameter(":_id", t[27]);
            SqlAddParameterT<DateTime>(":_data", data); SqlOpenDml();
        }
    }
}
