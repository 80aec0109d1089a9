
/*
 * Turns the current record t into one outgoing transfer line via DTVAdd and appends its t[0]:t[2]
 * pair to przelewy. When TFirma[8] is "CHM", the line's amount, invoice numbers and count come
 * from the fields kwota, nr_fak and lp, which are then reset for the next group. Otherwise the
 * record's own amount t[3] is used, with a date taken from data.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
    public partial class EXPBRE : AlgorBase
    {
        public void A02()
        {
            if (TFirma[8] == "CHM")
            {
                id_bank = t[0];

                data_prz = Replace(ToString(t[8]), "\"", "'"); //zabezpiecz się przed znakami " które trafiają do systemu jako znaki przestankowe
                // Reads eight characters of t[16], starting at index 2, as an integer.
                nr_banku = ToInt(Substring(t[16], 2, 8));
                nr_banku_kontr = ToInt(Substring(t[17], 2, 8));
                sz = ToString(t[28]) + " " + ToString(t[27]) + " F-RA" + ToString(nr_fak);
                sz = Trim(sz);

                // Splits sz into four 35-character slices joined by "|", covering up to 140
                // characters.
                szczegoly = Substring(sz, 0, 35) + "|" + Substring(sz, 35, 35) + "|" + Substring(sz, 70, 35) + "|" + Substring(sz, 105, 35);
                kontr1 = Substring(t[19], 0, 35);
                kontr2 = Substring(t[22], 0, 35);
                a = t[24] + " " + t[25];
                kontr3 = Substring(a, 0, 35);
                // Three 35-character slices make the counterparty name; the third joins t[24] and
                // t[25] with a space.
                nazwa_kontr = kontr1 + "|" + kontr2 + "|" + kontr3 + "|";
                // Scales the amount by 100 before ToInt, so kwota 12.5 passes 1250.
                DTVAdd("P", t[26], 110, data_prz, ToInt(kwota * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[3] + "|" + TFirma[4], nazwa_kontr, 0, nr_banku_kontr, szczegoly, "", "", "51");
                // The group's transfers share its number: written, they are marked sent.
                przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";

                // The message is shown only when lp exceeds 1.
                if (lp > 1)
                {
                    ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
                }

                // The next group starts from a zero amount and an empty invoice list.
                lp = 0;
                kwota = 0;
                x = 1;
                nr_fak = "";
            }
            else
            {

                id_bank = t[0];

                // Joins characters 0-3, 5-6 and 8-9 of data, so a "YYYY-MM-DD" form becomes the
                // integer YYYYMMDD.
                data_prz = ToInt(Substring(ToString(data), 0, 4) + Substring(ToString(data), 5, 2) + Substring(ToString(data), 8, 2));
                nr_banku = ToInt("");
                nr_banku_kontr = ToInt(Substring(t[17], 2, 8));
                konto = t[5];
                // The details are t[12], t[7], an empty slot and the account t[5], separated by
                // "|".
                szczegoly = t[12] + "|" + t[7] + "||" + konto;
                kontr1 = Substring(t[19], 0, 35);
                kontr2 = Substring(t[22], 0, 35);
                a = t[24] + " " + t[25];
                kontr3 = Substring(a, 0, 35);
                nazwa_kontr = kontr1 + "|" + kontr2 + "|" + kontr3 + "|";

                DTVAdd("P", t[26], 110, data_prz, ToInt(t[3] * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[3] + "|" + TFirma[4], nazwa_kontr, 0, nr_banku_kontr, szczegoly, "", "", "51");
                // The group's transfers share its number: written, they are marked sent.
                przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";
            }
        }
    }
}
